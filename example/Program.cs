using System;
using System.Windows.Forms;

namespace SpeedyReport.Example
{
	/// <summary>
	/// Plays the caller's part: sets the settings up in the order that AppSetting asks for, binds the
	/// query designer's grids on one form and shows the connection properties in a PropertyGrid.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			AppSetting appSetting = new AppSetting();
			appSetting.SetupDataSetdsAS();
			appSetting.CreateOutputFormatSettingsAS();
			AppSetting.dsAS.Tables["OutFormatsSetting"].Rows.Add("Monthly workbook", "Excel");
			AppSetting.dsAS.Tables["OutFormatsSetting"].Rows.Add("Web page", "HTML");
			AppSetting.dsAS.Tables["OutFormatsSetting"].Rows.Add("Semicolon text", "TXT");
			appSetting.SetupDataSetdsCS();
			appSetting.SetupDataSetdsQS();
			appSetting.SetupNewQuery();

			DataGridView queryList = Grid("Name Info FileName");
			DataGridView nameOrders = Grid("Use Scheme Column NewColumnName SearchColumn Table ColumnFormatting Val1Info Val1 Val2Info Val2 Tag NameOrdersAppearance IsBlank", "Use", "IsBlank");
			DataGridView conditions = Grid("Predicate Columns Type Value1Info Value1 Value2Info Value2 Operator ColumnType MultiValue MultiValueSeparator MultiValueOperators SelectedOperators TableName ConditionsAppearance", "MultiValue", "MultiValueOperators");
			DataGridView sort = Grid("SortColumn Order");
			DataGridView join = Grid("LTable LAll LColumn OP RColumn RAll RTable", "LAll", "RAll");
			DataGridView parameters = Grid("Show ParameterName PromptText DefaultValue InfoText ParameterType", "Show");
			DataGridView outputFormats = Grid("Activate Name", "Activate");

			// Bound before they join the form: under Mono, a grid bound on a form shows stray blank rows.
			appSetting.SetupDatatableQueryList(queryList);
			appSetting.SetupDataSetdsQSNameOrders(nameOrders);
			appSetting.SetupDataSetdsQSConditions(conditions, new DataGridViewButtonColumn());
			appSetting.SetupDataSetdsQSSort(sort);
			appSetting.SetupDataSetdsQSJoin(join);
			appSetting.SetupDataSetdsQSConditionsFormSettings(parameters, outputFormats);

			PropertyGrid connection = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = new ConnectionProperties() };

			TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4 };
			layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			for (int i = 0; i < layout.RowCount; i++)
				layout.RowStyles.Add(new RowStyle(SizeType.Percent, 25));
			layout.Controls.Add(Box("Queries", queryList));
			layout.Controls.Add(Box("Columns", nameOrders));
			layout.Controls.Add(Box("Conditions", conditions));
			layout.Controls.Add(Box("Sort", sort));
			layout.Controls.Add(Box("Join", join));
			layout.Controls.Add(Box("Conditions form", parameters));
			layout.Controls.Add(Box("Output formats", outputFormats));
			layout.Controls.Add(Box("Connection properties", connection));

			Form form = new Form { Text = "SpeedyReport query designer", Width = 1200, Height = 900 };
			form.Controls.Add(layout);
			Application.Run(form);
		}

		/// <summary>
		/// A grid with one column per name, as a designer makes it; the named bool columns get check boxes.
		/// </summary>
		static DataGridView Grid(string columnNames, params string[] checkBoxColumns)
		{
			DataGridView grid = new DataGridView { Dock = DockStyle.Fill };
			foreach (string name in columnNames.Split(' '))
			{
				DataGridViewColumn column = Array.IndexOf(checkBoxColumns, name) >= 0
					? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
					: new DataGridViewTextBoxColumn();
				column.Name = name;
				column.HeaderText = name;
				grid.Columns.Add(column);
			}
			return grid;
		}

		static GroupBox Box(string caption, Control content)
		{
			GroupBox box = new GroupBox { Text = caption, Dock = DockStyle.Fill };
			box.Controls.Add(content);
			return box;
		}
	}
}
