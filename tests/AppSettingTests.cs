/*
 * Tests drive AppSetting's static DataSets through its setup methods and check the tables, default
 * rows and grid bindings those methods produce. xUnit makes a new instance for each test, so the
 * constructor empties dsAS, dsCS and dsQS and resets dtQueryList each time; otherwise tables would
 * carry over and a repeated setup would throw DuplicateNameException. Grid tests put their grids
 * on one shared form and show it before reading any cells. NewQueryWithFormats fixes the order a
 * new query needs: the output format table, then its rows, then the query DataSet, then the new
 * query.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The DataSets in AppSetting are static, so tests must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpeedyReport.Tests
{
	public class AppSettingTests : IDisposable
	{
		private readonly AppSetting appSetting = new AppSetting();
		private readonly Form form = new Form();

		public AppSettingTests()
		{
			// Only the tables are cleared, so the same static DataSet objects stay in use while
			// every setup call in the next test starts from an empty set.
			AppSetting.dsAS.Tables.Clear();
			AppSetting.dsCS.Tables.Clear();
			AppSetting.dsQS.Tables.Clear();
			// Reset drops columns as well as rows, so SetupDatatableQueryList can add its columns
			// again without a duplicate name.
			AppSetting.dtQueryList.Reset();
		}

		public void Dispose()
		{
			form.Dispose();
		}

		/// <summary>
		/// A grid with one column per name, as the caller's designer makes it.
		/// </summary>
		private static DataGridView Grid(string columnNames)
		{
			DataGridView grid = new DataGridView();
			// Names are split on single spaces, so a column name cannot hold a space; each name
			// serves as both the column name and its header text.
			foreach (string name in columnNames.Split(' '))
				grid.Columns.Add(name, name);
			return grid;
		}

		/// <summary>
		/// Puts the bound grids on the form and shows it; under Mono, a grid bound on a form shows stray blank rows.
		/// </summary>
		private void Show(params DataGridView[] grids)
		{
			form.Controls.AddRange(grids);
			form.Show();
		}

		private void NewQueryWithFormats(params string[] names)
		{
			// The OutFormatsSetting table must exist before rows are added to it, so this call
			// comes first.
			appSetting.CreateOutputFormatSettingsAS();
			foreach (string name in names)
				AppSetting.dsAS.Tables["OutFormatsSetting"].Rows.Add(name, "TXT");
			appSetting.SetupDataSetdsQS();
			// SetupNewQuery turns the format rows into SelectedOutputFormat rows, which is why the
			// formats are added before it runs.
			appSetting.SetupNewQuery();
		}

		private static object[] Cells(string tableName)
		{
			// Every cell of every row is flattened in row order, so rows (true, "Excel") and
			// (false, "HTML") give { true, "Excel", false, "HTML" }.
			return AppSetting.dsQS.Tables[tableName].Rows.Cast<DataRow>().SelectMany(row => row.ItemArray).ToArray();
		}

		[Fact]
		public void ApplicationSettingsHoldEveryServersTablesAndTheOutputFormats()
		{
			appSetting.SetupDataSetdsAS();
			appSetting.CreateOutputFormatSettingsAS();

			foreach (string server in new[] { "MSQL", "Access", "MySQL", "Oracle" })
				foreach (string kind in new[] { "Types", "OperatorSetting", "FormattingSetting", "ReservedWords" })
					Assert.True(AppSetting.dsAS.Tables.Contains(server + kind), server + kind);
			Assert.True(AppSetting.dsAS.Tables["Settings"].Columns.Contains("AppSettingVersion"));
			Assert.True(AppSetting.dsAS.Tables["OutFormatsSetting"].Columns.Contains("FormatType"));
		}

		[Fact]
		public void ConnectionSettingsHoldTheConnectionInfoTable()
		{
			appSetting.SetupDataSetdsCS();

			DataTable connectionInfo = AppSetting.dsCS.Tables["ConnectionInfo"];
			// The ConnectionInfo table is expected to have exactly 12 columns, so adding or
			// removing a column breaks this test.
			Assert.Equal(12, connectionInfo.Columns.Count);
			Assert.Equal(typeof(bool), connectionInfo.Columns["Activated"].DataType);
		}

		[Fact]
		public void NewQueryGetsItsDefaultsAndActivatesOnlyTheFirstOutputFormat()
		{
			NewQueryWithFormats("Excel", "HTML");

			DataRow settings = AppSetting.dsQS.Tables["QuerySettings"].Rows.Cast<DataRow>().Single();
			Assert.Equal(true, settings["UseSelectTop"]);
			Assert.Equal("500000", settings["SelectTopValue"]);
			Assert.Equal(false, settings["AdjustJoin"]);
			Assert.Equal(true, settings["CreateConnectionIDColumn"]);
			Assert.Equal(false, settings["UseMultiDBConnections"]);
			Assert.Equal("", settings["SelectedOutputFormat"]);
			Assert.Equal("white", AppSetting.dsQS.Tables["FormGraphics"].Rows.Cast<DataRow>().Single()["Color"]);
			// Only the first format, Excel, is activated; HTML comes in with false.
			Assert.Equal(new object[] { true, "Excel", false, "HTML" }, Cells("SelectedOutputFormat"));
		}

		[Fact]
		public void QueryListGridShowsTheRowsAddedToTheQueryList()
		{
			DataGridView grid = Grid("Name Info FileName");

			appSetting.SetupDatatableQueryList(grid);
			AppSetting.dtQueryList.Rows.Add("Sales", "Monthly", "sales.xml");
			AppSetting.dtQueryList.Rows.Add("Stock", "Daily", "stock.xml");
			// Cells are read only after the bound grid has been shown on the form.
			Show(grid);

			Assert.Equal("Sales", grid.Rows[0].Cells["Name"].Value);
			Assert.Equal("stock.xml", grid.Rows[1].Cells["FileName"].Value);
		}

		[Fact]
		public void QueryDesignerGridsAreBoundToTheirNewTables()
		{
			appSetting.SetupDataSetdsQS();
			DataGridView nameOrders = Grid("Use Scheme Column NewColumnName SearchColumn Table ColumnFormatting Val1Info Val1 Val2Info Val2 Tag NameOrdersAppearance IsBlank");
			DataGridView conditions = Grid("Predicate Columns Type Value1Info Value1 Value2Info Value2 Operator ColumnType MultiValue MultiValueSeparator MultiValueOperators SelectedOperators TableName ConditionsAppearance");
			DataGridView sort = Grid("SortColumn Order");
			DataGridView join = Grid("LTable LAll LColumn OP RColumn RAll RTable");

			appSetting.SetupDataSetdsQSNameOrders(nameOrders);
			appSetting.SetupDataSetdsQSConditions(conditions, new DataGridViewButtonColumn());
			appSetting.SetupDataSetdsQSSort(sort);
			appSetting.SetupDataSetdsQSJoin(join);
			Show(nameOrders, conditions, sort, join);

			Assert.Same(AppSetting.dsQS.Tables["NameOrders"], nameOrders.DataSource);
			Assert.Same(AppSetting.dsQS.Tables["Join"], join.DataSource);
			// Every Join grid column is bound to the table column that has the same name.
			Assert.All(join.Columns.Cast<DataGridViewColumn>(), column => Assert.Equal(column.Name, column.DataPropertyName));
			Assert.Single(AppSetting.dsQS.Tables["Conditions"].Rows);
			// The single starting row of Conditions is a real data row, not the grid's placeholder
			// for a new row.
			Assert.False(conditions.Rows[0].IsNewRow);
			Assert.False(conditions.Columns["Predicate"].Visible);
			Assert.Single(AppSetting.dsQS.Tables["Sort"].Rows);
			Assert.False(sort.Rows[0].IsNewRow);
		}

		[Fact]
		public void ConditionsFormGridsShowTheParametersAndTheOutputFormats()
		{
			NewQueryWithFormats("Excel", "HTML");
			DataGridView parameters = Grid("Show ParameterName PromptText DefaultValue InfoText ParameterType");
			DataGridView formats = Grid("Activate Name");

			appSetting.SetupDataSetdsQSConditionsFormSettings(parameters, formats);
			Show(parameters, formats);

			Assert.Same(AppSetting.dsQS.Tables["ConditionsFormSettings"], parameters.DataSource);
			Assert.Equal(true, formats.Rows[0].Cells["Activate"].Value);
			Assert.Equal("HTML", formats.Rows[1].Cells["Name"].Value);
		}

		// The rules that the jobs above rest on.

		[Fact]
		public void SecondSetupOfAnExistingTableThrows()
		{
			appSetting.SetupDataSetdsQS();
			DataGridView grid = Grid("Name Info FileName");
			appSetting.SetupDatatableQueryList(grid);

			Assert.Throws<DuplicateNameException>(() => appSetting.SetupDataSetdsQS());
			Assert.Throws<DuplicateNameException>(() => appSetting.SetupDatatableQueryList(grid));
		}

		[Fact]
		public void SecondNewQueryRebuildsTheOutputFormatsInsteadOfDoublingThem()
		{
			NewQueryWithFormats("Excel", "HTML");
			// Clearing QuerySettings lets SetupNewQuery add its one settings row again, so the
			// check below sees only what a second run does.
			AppSetting.dsQS.Tables["QuerySettings"].Clear();

			appSetting.SetupNewQuery();

			// Two rows, not four: the output formats are rebuilt from the format table instead of
			// being appended a second time.
			Assert.Equal(new object[] { true, "Excel", false, "HTML" }, Cells("SelectedOutputFormat"));
		}
	}
}
