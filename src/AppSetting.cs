/*
 * Builds the empty table schemas (columns only) of three shared static DataSets: connection
 * settings in dsCS, per-query settings in dsQS and application settings in dsAS. It also seeds the
 * default rows for a new query and binds caller-supplied DataGridViews to those tables. Every
 * method adds tables or columns to static objects, so each is meant to run once per process; a
 * second call hits an existing table or column name and throws. The order matters:
 * SetupDataSetdsAS and CreateOutputFormatSettingsAS, plus SetupDataSetdsQS, must run before
 * SetupNewQuery, because it reads OutFormatsSetting and writes into QuerySettings.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.IO;

namespace SpeedyReport
{
public class AppSetting
{

	#region Global property

	/// <summary>
	/// Path.GetDirectoryName returns null for a root path, and appending "" turns that null into an
	/// empty string, so callers always get a non-null folder path.
	/// </summary>
	public static string strDefaultPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "";
	public static bool boolQueryIsSaved = true;
	public static string strEvulationDaysLeft = "5";
	public static bool boolDemoMode = false;

	public static string strUniqueString = null;
	public static string strSubKeyAdress = "Software\\2011;" + strUniqueString + ";www.vendor.example";

	public static string strSpeedyReportType = "SpeedyReport Free";

	/// <summary>
	/// These DataSets are static, so every AppSetting instance and every form that reads them
	/// shares the same tables and rows; a new AppSetting() does not give fresh data.
	/// </summary>
	public static DataSet dsCS = new DataSet("ConnectionSetting");
	public static DataSet dsQS = new DataSet("QuerySetting");
	public static DataSet dsAS = new DataSet("AppSetting");

	/// <summary>
	/// Starts with no columns; SetupDatatableQueryList adds its three columns and binds it to a
	/// grid.
	/// </summary>
	public static DataTable dtQueryList = new DataTable();
	public static DataSet dsQuery = new DataSet();

	// Is set and used to remember if a new query was saved in general or if a edited query was saved
	public static string strEditedReport = "";

	#endregion Global property

	/// <summary>
	/// Adds the Name, Info and FileName columns to the shared dtQueryList and binds the grid to it,
	/// so rows added to dtQueryList elsewhere appear in the grid without further code. Calling it
	/// twice throws, because the columns already exist.
	/// </summary>
	public void SetupDatatableQueryList(DataGridView dataGridView1)
	{
		dtQueryList.Columns.Add("Name", typeof(string));
		dtQueryList.Columns.Add("Info", typeof(string));
		dtQueryList.Columns.Add("FileName", typeof(string));

		// Turning auto-generation off before setting DataSource stops the grid from adding its own
		// columns, so only the columns already defined on the grid are bound, through
		// DataPropertyName.
		dataGridView1.AutoGenerateColumns = false;
		dataGridView1.DataSource = dtQueryList;
		// Columns["..."] returns null when the grid has no column with that name, so each grid
		// passed in must already define columns named exactly as these table columns, or this line
		// throws NullReferenceException.
		dataGridView1.Columns["Name"].DataPropertyName = "Name";
		dataGridView1.Columns["Info"].DataPropertyName = "Info";
		dataGridView1.Columns["FileName"].DataPropertyName = "FileName";
	}

	#region Querysettings Dataset (dsQS)

	/// <summary>
	/// Creates six of the dsQS tables: QuerySettings, ConditionsFormSettings, SelectedOutputFormat,
	/// FormGraphics, SelectedColumns and GroupByInfo. The Join, NameOrders, Conditions and Sort
	/// tables are added by the grid setup methods further down, so the full dsQS schema exists only
	/// after those have run too.
	/// </summary>
	public void SetupDataSetdsQS()
	{
		// QuerySettings holds one row per query; SetupNewQuery fills row 0 and relies on the
		// column order declared here.
		DataTable dtQuerySettings = new DataTable("QuerySettings");
		dtQuerySettings.Columns.Add("Name", typeof(string));
		dtQuerySettings.Columns.Add("ConnectionName", typeof(string));
		dtQuerySettings.Columns.Add("UseSelectTop", typeof(bool));
		dtQuerySettings.Columns.Add("SelectTopValue", typeof(string));
		dtQuerySettings.Columns.Add("UseDistinct", typeof(bool));
		dtQuerySettings.Columns.Add("UseCondtionsForm", typeof(bool));
		dtQuerySettings.Columns.Add("ManuellScript", typeof(bool));
		dtQuerySettings.Columns.Add("Script", typeof(string));
		dtQuerySettings.Columns.Add("ScriptWithParameters", typeof(string));
		dtQuerySettings.Columns.Add("AdjustJoin", typeof(bool));
		dtQuerySettings.Columns.Add("AppSetting", typeof(byte []));
		dtQuerySettings.Columns.Add("SelectedOutputFormat", typeof(string));
        dtQuerySettings.Columns.Add("InstallationPassword", typeof(string));
		dtQuerySettings.Columns.Add("UseMultiDBConnections", typeof(bool));
		dtQuerySettings.Columns.Add("CreateConnectionIDColumn", typeof(bool));
		dtQuerySettings.Columns.Add("EnableChooseConnections", typeof(bool));
		dtQuerySettings.Columns.Add("IDColumnName", typeof(string));

		// DataTableCollection.Add throws DuplicateNameException if dsQS already holds a table with
		// this name, which is what makes a second call to this method fail.
		dsQS.Tables.Add(dtQuerySettings);

		// Only the first six of these columns are bound to a grid in
		// SetupDataSetdsQSConditionsFormSettings; the remaining columns still travel with the row
		// in the table.
		DataTable dtQSConditionsFormSettings = new DataTable("ConditionsFormSettings");
		dtQSConditionsFormSettings.Columns.Add("Show", typeof(bool));
		dtQSConditionsFormSettings.Columns.Add("ParameterName", typeof(string));
		dtQSConditionsFormSettings.Columns.Add("PromptText", typeof(string));
		dtQSConditionsFormSettings.Columns.Add("DefaultValue", typeof(string));
		dtQSConditionsFormSettings.Columns.Add("InfoText", typeof(string));
		dtQSConditionsFormSettings.Columns.Add("ParameterType", typeof(string));
		dtQSConditionsFormSettings.Columns.Add("NumericDecimalPlaces", typeof(string));
		dtQSConditionsFormSettings.Columns.Add("DateTimeFormat", typeof(string));
		dtQSConditionsFormSettings.Columns.Add("DateTimeReturnValue", typeof(string));
		dtQSConditionsFormSettings.Columns.Add("CheckBoxTrueValue", typeof(string));
		dtQSConditionsFormSettings.Columns.Add("CheckBoxFalseValue", typeof(string));
		dtQSConditionsFormSettings.Columns.Add("ComboBoxValues", typeof(string));
		dtQSConditionsFormSettings.Columns.Add("ValueSeparator", typeof(string));
		dtQSConditionsFormSettings.Columns.Add("IsStringValue", typeof(bool));
		dtQSConditionsFormSettings.Columns.Add("IsMultiValue", typeof(bool));
		dtQSConditionsFormSettings.Columns.Add("AllowBlankValues", typeof(bool));
		dsQS.Tables.Add(dtQSConditionsFormSettings);

		DataTable dtQSSelectedOutputFormat = new DataTable("SelectedOutputFormat");
		dtQSSelectedOutputFormat.Columns.Add("Activate", typeof(bool));
		dtQSSelectedOutputFormat.Columns.Add("Name", typeof(string));
		dsQS.Tables.Add(dtQSSelectedOutputFormat);

		DataTable dtQSFormGraphics = new DataTable("FormGraphics");
		dtQSFormGraphics.Columns.Add("Color", typeof(string));
		dtQSFormGraphics.Columns.Add("Width", typeof(string));
		dtQSFormGraphics.Columns.Add("Hight", typeof(string));
		dtQSFormGraphics.Columns.Add("InfoText", typeof(string));
		dtQSFormGraphics.Columns.Add("SaveLastEnteredValues", typeof(bool));
		dsQS.Tables.Add(dtQSFormGraphics);

		DataTable dtQSSelectedColumns = new DataTable("SelectedColumns");
		dtQSSelectedColumns.Columns.Add("Selected", typeof(bool));
		dtQSSelectedColumns.Columns.Add("Schema", typeof(string));
		dtQSSelectedColumns.Columns.Add("Table", typeof(string));
		dtQSSelectedColumns.Columns.Add("SearchColumn", typeof(string));
		dsQS.Tables.Add(dtQSSelectedColumns);

		DataTable dtQSQueryGroupByInfo = new DataTable("GroupByInfo");
		dtQSQueryGroupByInfo.Columns.Add("Column", typeof(string));
		dtQSQueryGroupByInfo.Columns.Add("IsAgg", typeof(bool));
		dtQSQueryGroupByInfo.Columns.Add("AggColumn", typeof(string));
		dtQSQueryGroupByInfo.Columns.Add("ColumnFormatValue", typeof(string));
		dsQS.Tables.Add(dtQSQueryGroupByInfo);
	}

	/// <summary>
	/// Fills dsQS with defaults for a new query: one QuerySettings row, one FormGraphics row, and
	/// one SelectedOutputFormat row per configured output format, with the first one active.
	/// Preconditions: SetupDataSetdsQS must have run, and CreateOutputFormatSettingsAS must have
	/// run with at least one row in OutFormatsSetting.
	/// </summary>
	public void SetupNewQuery()
	{
		// The ten values fill the first ten columns by position: Name "", ConnectionName "",
		// UseSelectTop true, SelectTopValue "500000", UseDistinct false, UseCondtionsForm false,
		// ManuellScript false, Script "", ScriptWithParameters "", AdjustJoin false. Columns after
		// that start as DBNull; AppSetting keeps DBNull and the rest are set below. Reordering the
		// columns in SetupDataSetdsQS would shift these values into the wrong fields.
		dsQS.Tables["QuerySettings"].Rows.Add(new object[]
		{"", "", true, "500000", false, false, false, "", "", false});

        // Rows[0] is the row just added only while QuerySettings was empty beforehand; if a row
        // already exists, these writes land on that older row and the new row keeps DBNull in
        // these columns.
        dsQS.Tables["QuerySettings"].Rows[0]["InstallationPassword"] = "";
		dsQS.Tables["QuerySettings"].Rows[0]["UseMultiDBConnections"] = false;
		dsQS.Tables["QuerySettings"].Rows[0]["CreateConnectionIDColumn"] = true;
		dsQS.Tables["QuerySettings"].Rows[0]["EnableChooseConnections"] = false;
		dsQS.Tables["QuerySettings"].Rows[0]["IDColumnName"] = "";

		// background for form contains the same table with preferred data
		dsQS.Tables["FormGraphics"].Rows.Add(new object[]
		{"white"});

		// Only SelectedOutputFormat is cleared here. QuerySettings and FormGraphics are not, so
		// the rows added above are appended to whatever they already hold. The FormGraphics row
		// sets only Color to "white" and leaves Width, Hight, InfoText and SaveLastEnteredValues
		// as DBNull.
		dsQS.Tables["SelectedOutputFormat"].Clear();

		// Add all output formats, not activated
		for (int i =0; i < dsAS.Tables["OutFormatsSetting"].Rows.Count; i++ )
		{
			// Copies each format's Name from dsAS into a row with Activate false, keeping the
			// order of OutFormatsSetting. For example, three configured formats give three rows,
			// and the next step then turns on the first of them. With zero formats the loop adds
			// nothing and Rows[0] below throws IndexOutOfRangeException.
			dsQS.Tables["SelectedOutputFormat"].Rows.Add(new object[]
			{false, dsAS.Tables["OutFormatsSetting"].Rows[i]["Name"].ToString()});
		}
		// Activate the first output format
		dsQS.Tables["SelectedOutputFormat"].Rows[0]["Activate"] = true;
		// The chosen formats are tracked by the Activate flags in the SelectedOutputFormat table;
		// this string column of the same name in QuerySettings is only set to an empty string
		// here.
		dsQS.Tables["QuerySettings"].Rows[0]["SelectedOutputFormat"] = "";
	}
   
	#endregion

	#region ConnectionSettings Dataset (dsCS)

	/// <summary>
	/// dsCS gets a single table, ConnectionInfo, with one row per connection. Nothing is seeded, so
	/// the table starts empty until rows are added elsewhere.
	/// </summary>
	public void SetupDataSetdsCS()
	{
		DataTable dtConnectionInfo = new DataTable("ConnectionInfo");
		dtConnectionInfo.Columns.Add("ConnectionName", typeof(string));
		dtConnectionInfo.Columns.Add("ConnInfo", typeof(string));
		dtConnectionInfo.Columns.Add("DatabaseName", typeof(string));
		dtConnectionInfo.Columns.Add("ConnectionString", typeof(string));
		dtConnectionInfo.Columns.Add("ServerType", typeof(string));
		dtConnectionInfo.Columns.Add("ServerVersion", typeof(string));
		dtConnectionInfo.Columns.Add("ServerProductVersion", typeof(string));
		dtConnectionInfo.Columns.Add("DisableTables", typeof(string));
		dtConnectionInfo.Columns.Add("ConnectionProperties", typeof(string));
		dtConnectionInfo.Columns.Add("UseSquareBrackets", typeof(bool));
		dtConnectionInfo.Columns.Add("ConnectionID", typeof(string));
		dtConnectionInfo.Columns.Add("Activated", typeof(bool));
		dsCS.Tables.Add(dtConnectionInfo);
	}
	#endregion

	#region Application Settings Dataset (dsAS)

	/// <summary>
	/// Adds 17 tables to dsAS: four per-server kinds (Types, OperatorSetting, FormattingSetting,
	/// ReservedWords) for each of the four server names, plus Settings. OutFormatsSetting is not
	/// created here; CreateOutputFormatSettingsAS must be called separately.
	/// </summary>
	public void SetupDataSetdsAS()
	{
		// FYI Type of control in the Window will have the same name as the Type in the dataset
		// In other words the control that the user selects from in the "AllOpSettingsForm" will
		// have the same name as some of the columns in the Table "OperatorSetting" in the dataset (dsAS)
		#region Data types dataset

		CreateDatatableTypes("MSQL");
		// Each helper builds its table name by prefixing the server string, so "Access" gives
		// AccessTypes. Code that looks these tables up must use exactly the same prefix spelling
		// as these calls.
		CreateDatatableTypes("Access");
		CreateDatatableTypes("MySQL");
		CreateDatatableTypes("Oracle");
		#endregion Data types dataset

		#region Operator Setting dataset

		// Gives tables such as MSQLOperatorSetting and OracleOperatorSetting; the
		// control-to-column naming rule noted above applies to their columns.
		CreateDatatableOperatorSetting("MSQL");
		CreateDatatableOperatorSetting("Access");
		CreateDatatableOperatorSetting("MySQL");
		CreateDatatableOperatorSetting("Oracle");
		#endregion Operator Setting dataset

		#region Formatting Setting dataset

		// Gives tables such as MySQLFormattingSetting.
		CreateDatatableFormattingSetting("MSQL");
		CreateDatatableFormattingSetting("Access");
		CreateDatatableFormattingSetting("MySQL");
		CreateDatatableFormattingSetting("Oracle");
		#endregion Formatting Setting dataset

		#region Reserved Words dataset

		// Gives tables such as AccessReservedWords, each holding one word per row in its Words
		// column.
		CreateReservedWords("MSQL");
		CreateReservedWords("Access");
		CreateReservedWords("MySQL");
		CreateReservedWords("Oracle");
		#endregion Reserved Words dataset

		#region Databsae Setting
		// The Settings table holds app-wide values; its AppSettingVersion and CreateColumnNameAs
		// columns are strings with no rows seeded here.
		DataTable dtAppSetting = new DataTable("Settings");

		// AppSetting Version
		dtAppSetting.Columns.Add("AppSettingVersion", typeof(string));
		dtAppSetting.Columns.Add("CreateColumnNameAs", typeof(string));

		dsAS.Tables.Add(dtAppSetting);
	#endregion Databsae Setting


	}//End on SetupDataSetdsAS()

	/// <summary>
	/// Creates the empty table {server}ReservedWords with a single Words column. Throws if a table
	/// of that name is already in dsAS.
	/// </summary>
	private void CreateReservedWords(string strServerName)
	{
		DataTable dtReservedWords = new DataTable(strServerName + "ReservedWords");
		dtReservedWords.Columns.Add("Words", typeof(string));
		dsAS.Tables.Add(dtReservedWords);
	}

	/// <summary>
	/// Creates {server}Types with Types and Group columns, for example MSQLTypes for "MSQL"; no
	/// rows are added.
	/// </summary>
	private void CreateDatatableTypes(string strServerName)
	{
		DataTable dtTypes = new DataTable(strServerName + "Types");
		dtTypes.Columns.Add("Types", typeof(string));
		dtTypes.Columns.Add("Group", typeof(string));
		dsAS.Tables.Add(dtTypes);
	}

	// Output Format Settings
	public void CreateOutputFormatSettingsAS()
	{
		// Creates one table that holds every output format, with a column for every format kind.
		// Each row is one named format, its FormatType says which kind it is, and the Excel, TXT,
		// HTML and XML column groups apply only to rows of the matching type. SetupNewQuery reads
		// its Name column, so this table must exist and hold at least one row before a new query
		// is set up.
		DataTable outFormatSetting = new DataTable("OutFormatsSetting");

		outFormatSetting.Columns.Add("Name", typeof(string));
		outFormatSetting.Columns.Add("FormatType", typeof(string));
		outFormatSetting.Columns.Add("UseFolders", typeof(bool));
		outFormatSetting.Columns.Add("OutputFileName", typeof(string));
		outFormatSetting.Columns.Add("OutputFolder", typeof(string));
		outFormatSetting.Columns.Add("BackupOutputFolder", typeof(string));
		outFormatSetting.Columns.Add("ShowColumnName", typeof(bool));
		outFormatSetting.Columns.Add("OpenFileAssociatedApplication", typeof(bool));
		outFormatSetting.Columns.Add("Encoding", typeof(string));
		outFormatSetting.Columns.Add("BackgroundWork", typeof(bool));
		
		// Excel
		outFormatSetting.Columns.Add("ExcelFormat", typeof(string));
		outFormatSetting.Columns.Add("ExcelSheetName", typeof(string));

		// TXT
		outFormatSetting.Columns.Add("TextDelimiter", typeof(string));
		outFormatSetting.Columns.Add("TextWrapper", typeof(string));
		outFormatSetting.Columns.Add("TextExtension", typeof(string));

		// HTML
		outFormatSetting.Columns.Add("HTMLPageBackgroundColor", typeof(string));
		outFormatSetting.Columns.Add("HTMLShowPrintButton", typeof(bool));
		outFormatSetting.Columns.Add("HTMLPicturesUrl", typeof(string));
		outFormatSetting.Columns.Add("HTMLHeaderText", typeof(string));
		outFormatSetting.Columns.Add("HTMLHeaderFont", typeof(string));
		outFormatSetting.Columns.Add("HTMLHeaderFontSize", typeof(string));
		outFormatSetting.Columns.Add("HTMLHeaderFontStyle", typeof(string));
		outFormatSetting.Columns.Add("HTMLHeaderFontColor", typeof(string));
		outFormatSetting.Columns.Add("HTMLColumnHeaderBackgroundColor", typeof(string));
		outFormatSetting.Columns.Add("HTMLColumnHeaderFont", typeof(string));
		outFormatSetting.Columns.Add("HTMLColumnHeaderFontSize", typeof(string));
		outFormatSetting.Columns.Add("HTMLColumnHeaderFontStyle", typeof(string));
		outFormatSetting.Columns.Add("HTMLColumnHeaderFontColor", typeof(string));
		outFormatSetting.Columns.Add("HTMLColumnHeaderBorderStyle", typeof(string));
		outFormatSetting.Columns.Add("HTMLColumnHeaderBorderSize", typeof(string));
		outFormatSetting.Columns.Add("HTMLColumnHeaderBorderColor", typeof(string));
		outFormatSetting.Columns.Add("HTMLCellBackgroundColor", typeof(string));
		outFormatSetting.Columns.Add("HTMLCellFont", typeof(string));
		outFormatSetting.Columns.Add("HTMLCellFontSize", typeof(string));
		outFormatSetting.Columns.Add("HTMLCellFontStyle", typeof(string));
		outFormatSetting.Columns.Add("HTMLCellFontColor", typeof(string));
		outFormatSetting.Columns.Add("HTMLCellBorderStyle", typeof(string));
		outFormatSetting.Columns.Add("HTMLCellBorderSize", typeof(string));
		outFormatSetting.Columns.Add("HTMLCellBorderColor", typeof(string));

		// XML
		outFormatSetting.Columns.Add("XMLWriteSchema", typeof(string));
		outFormatSetting.Columns.Add("XMLSaveSchemaSeparately", typeof(string));

		dsAS.Tables.Add(outFormatSetting);
	}

	/// <summary>
	/// Creates {server}OperatorSetting. Its columns match FormattingSetting except that it has
	/// MultiValues and lacks ISAggregate, OutputType and UseOnBlank, so code shared between the two
	/// tables must not assume identical columns.
	/// </summary>
	private void CreateDatatableOperatorSetting(string strServerName)
	{
		DataTable dtOperatorSetting = new DataTable(strServerName + "OperatorSetting");

		dtOperatorSetting.Columns.Add("ID", typeof(int));
		dtOperatorSetting.Columns.Add("Name", typeof(string));
		dtOperatorSetting.Columns.Add("Expression", typeof(string));
		dtOperatorSetting.Columns.Add("Value1InfoText", typeof(string));
		dtOperatorSetting.Columns.Add("Value2InfoText", typeof(string));
		dtOperatorSetting.Columns.Add("SelectedTypes", typeof(string));
		dtOperatorSetting.Columns.Add("InfoText", typeof(string));
		dtOperatorSetting.Columns.Add("InputType", typeof(string));
		dtOperatorSetting.Columns.Add("MultiValues", typeof(bool));
		dtOperatorSetting.Columns.Add("CompatibilityServerVersion", typeof(string));
		dtOperatorSetting.Columns.Add("FormatInfo", typeof(string));

		dsAS.Tables.Add(dtOperatorSetting);
	}

	/// <summary>
	/// Creates {server}FormattingSetting. ID is an int column, so rows must supply integers there,
	/// or DBNull, when added.
	/// </summary>
	private void CreateDatatableFormattingSetting(string strServerName)
	{
		DataTable dtFormattingSetting = new DataTable(strServerName + "FormattingSetting");

		dtFormattingSetting.Columns.Add("ID", typeof(int));
		dtFormattingSetting.Columns.Add("Name", typeof(string));
		dtFormattingSetting.Columns.Add("Expression", typeof(string));
		dtFormattingSetting.Columns.Add("Value1InfoText", typeof(string));
		dtFormattingSetting.Columns.Add("Value2InfoText", typeof(string));
		dtFormattingSetting.Columns.Add("SelectedTypes", typeof(string));
		dtFormattingSetting.Columns.Add("InfoText", typeof(string));
		dtFormattingSetting.Columns.Add("ISAggregate", typeof(bool));
		dtFormattingSetting.Columns.Add("InputType", typeof(string));
		dtFormattingSetting.Columns.Add("OutputType", typeof(string));
		dtFormattingSetting.Columns.Add("CompatibilityServerVersion", typeof(string));
		dtFormattingSetting.Columns.Add("FormatInfo", typeof(string));
		dtFormattingSetting.Columns.Add("UseOnBlank", typeof(bool));

		dsAS.Tables.Add(dtFormattingSetting);
	}
	#endregion Application Settings Dataset (dsAS)

	#region Set up Datagridviews

	/// <summary>
	/// Binds two grids at once: dataGridView1 to ConditionsFormSettings and dataGridView2 to
	/// SelectedOutputFormat. Both tables are created by SetupDataSetdsQS, which must therefore run
	/// first; if a table is missing, Tables[...] gives null and the grid shows nothing.
	/// </summary>
	public void SetupDataSetdsQSConditionsFormSettings(DataGridView dataGridView1, DataGridView dataGridView2)
	{
		dataGridView1.AutoGenerateColumns = false;
		// Only the six columns mapped below are bound; the grid must already define columns with
		// these names.
		dataGridView1.DataSource = dsQS.Tables["ConditionsFormSettings"];
		dataGridView1.Columns["Show"].DataPropertyName = "Show";
		dataGridView1.Columns["ParameterName"].DataPropertyName = "ParameterName";
		dataGridView1.Columns["PromptText"].DataPropertyName = "PromptText";
		dataGridView1.Columns["DefaultValue"].DataPropertyName = "DefaultValue";
		dataGridView1.Columns["InfoText"].DataPropertyName = "InfoText";
		dataGridView1.Columns["ParameterType"].DataPropertyName = "ParameterType";

		// The same background colour is used for grid columns in the other setup methods below; it
		// changes only how these cells look.
		dataGridView1.Columns["ParameterType"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
		dataGridView1.Columns["ParameterName"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
		dataGridView1.Columns["DefaultValue"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;

		// dataGridView2

		dataGridView2.AutoGenerateColumns = false;
		// This grid edits the same rows that SetupNewQuery fills, so ticking Activate here changes
		// dsQS directly.
		dataGridView2.DataSource = dsQS.Tables["SelectedOutputFormat"];
		dataGridView2.Columns["Activate"].DataPropertyName = "Activate";
		dataGridView2.Columns["Name"].DataPropertyName = "Name";
		dataGridView2.Columns["Name"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
	}

	/// <summary>
	/// Creates the Join table and binds the grid to it in one step. Unlike Conditions and Sort, no
	/// starting row is added, so the grid starts empty. Calling it a second time throws on the
	/// duplicate table name.
	/// </summary>
	public void SetupDataSetdsQSJoin(DataGridView dataGridView5)
	{
		DataTable dtQSJoin = new DataTable("Join");
		dtQSJoin.Columns.Add("LTable", typeof(string));
		dtQSJoin.Columns.Add("LAll", typeof(bool));
		dtQSJoin.Columns.Add("LColumn", typeof(string));
		dtQSJoin.Columns.Add("OP", typeof(string));
		dtQSJoin.Columns.Add("RColumn", typeof(string));
		dtQSJoin.Columns.Add("RAll", typeof(bool));
		dtQSJoin.Columns.Add("RTable", typeof(string));
		dsQS.Tables.Add(dtQSJoin);

		//dataGridView5
		dataGridView5.AutoGenerateColumns = false;
		dataGridView5.DataSource = dsQS.Tables["Join"];
		dataGridView5.Columns["LTable"].DataPropertyName = "LTable";
		dataGridView5.Columns["LAll"].DataPropertyName = "LAll";
		dataGridView5.Columns["LColumn"].DataPropertyName = "LColumn";
		dataGridView5.Columns["OP"].DataPropertyName = "OP";
		dataGridView5.Columns["RColumn"].DataPropertyName = "RColumn";
		dataGridView5.Columns["RAll"].DataPropertyName = "RAll";
		dataGridView5.Columns["RTable"].DataPropertyName = "RTable";

		dataGridView5.Columns["LTable"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
		dataGridView5.Columns["LColumn"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
		dataGridView5.Columns["RColumn"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
		dataGridView5.Columns["RTable"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
	}

    /// <summary>
    /// Creates the NameOrders table and binds the grid to it; all 14 table columns are mapped, so
    /// the grid must define a column for each name. No starting row is added.
    /// </summary>
    public void SetupDataSetdsQSNameOrders(DataGridView dataGridView2)
    {
        DataTable dtQSNameOrders = new DataTable("NameOrders");
        dtQSNameOrders.Columns.Add("Use", typeof(bool));
        dtQSNameOrders.Columns.Add("Scheme", typeof(string));
        dtQSNameOrders.Columns.Add("Column", typeof(string));
        dtQSNameOrders.Columns.Add("NewColumnName", typeof(string));       
        dtQSNameOrders.Columns.Add("SearchColumn", typeof(string));
        dtQSNameOrders.Columns.Add("Table", typeof(string));
        dtQSNameOrders.Columns.Add("ColumnFormatting", typeof(string));
        dtQSNameOrders.Columns.Add("Val1Info", typeof(string));
        dtQSNameOrders.Columns.Add("Val1", typeof(string));
        dtQSNameOrders.Columns.Add("Val2Info", typeof(string));
        dtQSNameOrders.Columns.Add("Val2", typeof(string));
		dtQSNameOrders.Columns.Add("Tag", typeof(string));
		dtQSNameOrders.Columns.Add("NameOrdersAppearance", typeof(string));
		dtQSNameOrders.Columns.Add("IsBlank", typeof(bool));
        dsQS.Tables.Add(dtQSNameOrders);

        //dataGridView2
        dataGridView2.AutoGenerateColumns = false;
        dataGridView2.DataSource = dsQS.Tables["NameOrders"];
        dataGridView2.Columns["Use"].DataPropertyName = "Use";
        dataGridView2.Columns["Scheme"].DataPropertyName = "Scheme";
        dataGridView2.Columns["Column"].DataPropertyName = "Column";
        dataGridView2.Columns["NewColumnName"].DataPropertyName = "NewColumnName";
        dataGridView2.Columns["SearchColumn"].DataPropertyName = "SearchColumn";
        dataGridView2.Columns["Table"].DataPropertyName = "Table";
        dataGridView2.Columns["ColumnFormatting"].DataPropertyName = "ColumnFormatting";
        dataGridView2.Columns["Val1Info"].DataPropertyName = "Val1Info";
        dataGridView2.Columns["Val1"].DataPropertyName = "Val1";
        dataGridView2.Columns["Val2Info"].DataPropertyName = "Val2Info";
        dataGridView2.Columns["Val2"].DataPropertyName = "Val2";
		dataGridView2.Columns["Tag"].DataPropertyName = "Tag";
		dataGridView2.Columns["NameOrdersAppearance"].DataPropertyName = "NameOrdersAppearance";
		dataGridView2.Columns["IsBlank"].DataPropertyName = "IsBlank";
       

		// Row auto-sizing and user row resizing are both turned off, so every row keeps a fixed
		// height.
		dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
		dataGridView2.AllowUserToResizeRows = false;

		dataGridView2.Columns["Scheme"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
		dataGridView2.Columns["Column"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
		dataGridView2.Columns["ColumnFormatting"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
		dataGridView2.Columns["Val1Info"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
		dataGridView2.Columns["Val2Info"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
    }

	/// <summary>
	/// Creates the Conditions table, binds the grid to it and adds one starting row. That row is
	/// added after the binding, so the grid shows it right away.
	/// </summary>
	public void SetupDataSetdsQSConditions(DataGridView dataGridView3, DataGridViewButtonColumn btn)
	{
		DataTable dtQSConditions = new DataTable("Conditions");
		dtQSConditions.Columns.Add("Predicate", typeof(string));
		dtQSConditions.Columns.Add("Columns", typeof(string));
		dtQSConditions.Columns.Add("Type", typeof(string));
		dtQSConditions.Columns.Add("Value1Info", typeof(string));
		dtQSConditions.Columns.Add("Value1", typeof(string));
		dtQSConditions.Columns.Add("Value2Info", typeof(string));
		dtQSConditions.Columns.Add("Value2", typeof(string));
		dtQSConditions.Columns.Add("Operator", typeof(string));
		dtQSConditions.Columns.Add("ColumnType", typeof(string));
		dtQSConditions.Columns.Add("MultiValue", typeof(bool));
		dtQSConditions.Columns.Add("MultiValueSeparator", typeof(string));
		dtQSConditions.Columns.Add("MultiValueOperators", typeof(bool));
		dtQSConditions.Columns.Add("SelectedOperators", typeof(string));
		dtQSConditions.Columns.Add("TableName", typeof(string));
		dtQSConditions.Columns.Add("ConditionsAppearance", typeof(string));
		dsQS.Tables.Add(dtQSConditions);

		//dataGridView3
		dataGridView3.AutoGenerateColumns = false;
		dataGridView3.DataSource = dsQS.Tables["Conditions"];
		dataGridView3.Columns["Predicate"].DataPropertyName = "Predicate";
		dataGridView3.Columns["Columns"].DataPropertyName = "Columns";
		dataGridView3.Columns["Type"].DataPropertyName = "Type";
		dataGridView3.Columns["Value1Info"].DataPropertyName = "Value1Info";
		dataGridView3.Columns["Value1"].DataPropertyName = "Value1";
		dataGridView3.Columns["Value2Info"].DataPropertyName = "Value2Info";
		dataGridView3.Columns["Value2"].DataPropertyName = "Value2";
		dataGridView3.Columns["Operator"].DataPropertyName = "Operator";
		dataGridView3.Columns["ColumnType"].DataPropertyName = "ColumnType";
		dataGridView3.Columns["MultiValue"].DataPropertyName = "MultiValue";
		dataGridView3.Columns["MultiValueSeparator"].DataPropertyName = "MultiValueSeparator";
		dataGridView3.Columns["MultiValueOperators"].DataPropertyName = "MultiValueOperators";
		dataGridView3.Columns["SelectedOperators"].DataPropertyName = "SelectedOperators";
		dataGridView3.Columns["TableName"].DataPropertyName = "TableName";
		dataGridView3.Columns["ConditionsAppearance"].DataPropertyName = "ConditionsAppearance";

		// Add one new empty row, first time)
		dsQS.Tables["Conditions"].Rows.Add(new object[] {  });

		dataGridView3.Columns["Columns"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
		dataGridView3.Columns["Type"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
		dataGridView3.Columns["Operator"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
		dataGridView3.Columns["ColumnType"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
		dataGridView3.Columns["Value1Info"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
		dataGridView3.Columns["Value2Info"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;

		dataGridView3.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
		dataGridView3.AllowUserToResizeRows = false;

		// Predicate stays bound and keeps its values in the table while hidden, so code can still
		// read and write it through the row even though users cannot see it.
		dataGridView3.Columns["Predicate"].Visible = false;
	}

	/// <summary>
	/// Creates the two-column Sort table, binds the grid and adds one empty starting row, following
	/// the same pattern as Conditions.
	/// </summary>
	public void SetupDataSetdsQSSort(DataGridView dataGridView4)
	{
		DataTable dtQSSort = new DataTable("Sort");
		dtQSSort.Columns.Add("SortColumn", typeof(string));
		dtQSSort.Columns.Add("Order", typeof(string));
		dsQS.Tables.Add(dtQSSort);

		// dataGridView4
		dataGridView4.AutoGenerateColumns = false;
		dataGridView4.DataSource = dsQS.Tables["Sort"];
		dataGridView4.Columns["SortColumn"].DataPropertyName = "SortColumn";
		dataGridView4.Columns["Order"].DataPropertyName = "Order";
		// Add a new row
		dsQS.Tables["Sort"].Rows.Add(new object[] { });

		// The starting row added just above holds DBNull in SortColumn and Order until the user
		// fills them in.
		dataGridView4.Columns["SortColumn"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
		dataGridView4.Columns["Order"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;

		dataGridView4.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
		dataGridView4.AllowUserToResizeRows = false;
	}
	#endregion
}
}
