/*
 * Holds the settings for an OLE DB connection as one mutable object. Each setting is a public
 * property tagged with System.ComponentModel attributes, which designers such as a property grid
 * read to show it under a category with a display name and description. Where a DefaultValue
 * attribute is given, a backing field starts at that same value, so a new instance already matches
 * what the editor treats as default. Clone gives an independent copy for editing.
 */
using System.ComponentModel;

namespace SpeedyReport
{
	#region Connection Properties

	/// <summary>
	/// Properties are grouped only through Category attributes. The #region blocks have no effect
	/// on how the properties are shown.
	/// </summary>
	public class ConnectionProperties
	{
		#region Specific Properties

		// Specific properties

		#region Pooling Properties

		// Pooling Properties


		private EOLEDBService _eOLEDBService;
		#endregion

		#region Advanced Properties

		// Advanced Properties

		[Description("Extended Properties")]
		[Category("Advanced")]
		[DisplayName("Extended Properties")]
		public string ExtendedProperties { get; set; }

		/// <summary>
		/// DefaultValue only tells tools which value counts as default; it does not assign
		/// anything. The field must therefore be initialized to 1053 as well, or a new instance
		/// would show 0 as a changed value.
		/// </summary>
		private int _localeIdentifier = 1053;
		[DisplayName("Locale Identifier")]
		[DefaultValue(1053)]
		[Description("Locale Identifier")]
		[Category("Advanced")]
		public int LocaleIdentifier
		{
			get { return _localeIdentifier; }
			set { _localeIdentifier = value; }
		}

		#endregion

		#region Initialization Properties

		// Initialization Properties

		[Description("Connect Timeout")]
		[DisplayName("Connect Timeout")]
		[Category("Initialization")]
		public int ConnectTimeout { get; set; }

		/// <summary>
		/// ConnectTimeout and GeneralTimeout have no DefaultValue and no initializer, so both start
		/// at 0.
		/// </summary>
		[DisplayName("General Timeout")]
		[Description("General Timeout")]
		[Category("Initialization")]
		public int GeneralTimeout { get; set; }

		#endregion

		#region Security Properties

		// Security Properties

		// EOLEDB Service

		[Description("OLE DB Service")]
		[Category("Pooling")]
		[DefaultValue(EOLEDBService.Default)]
		public EOLEDBService OLEDBService
		{
			// The backing field is zero-initialized, and Default is the enum's first member with
			// value 0. A new instance therefore already equals the declared DefaultValue.
			get { return _eOLEDBService; }
			set { _eOLEDBService = value; }
		}

		[Description("Integrated Security")]
		[DisplayName("Integrated Security")]
		[Category("Security")]
		public string IntegratedSecurity { get; set; }

		[Category("Security")]
		[Description("Password")]
		[DisplayName("Password")]
		public string Password { get; set; }

		[Category("Security")]
		[DisplayName("Persist Security Info")]
		[Description("Persist Security Info")]
		public bool PersistSecurityInfo { get; set; }

		[DisplayName("User ID")]
		[Description("User ID")]
		[Category("Security")]
		public string UserID { get; set; }

		#endregion

		#region Source Properties

		// Source Properties

		[DisplayName("Data Source")]
		[Category("Source")]
		[Description("Data Source")]
		public string DataSource { get; set; }

		[Description("Initial Catalog")]
		[Category("Source")]
		[DisplayName("Initial Catalog")]
		public string InitialCatalog { get; set; }

		[Category("Source")]
		[Description("Provider")]
		[DisplayName("Provider")]
		public string Provider { get; set; }
      
		#endregion

		#region SQLOLEDB

		// SQLOLEDB providier specific properties

		[Description("Application Name")]
		[Category("SQLOLEDB")]
		[DisplayName("Application Name")]
		public string ApplicationName { get; set; }

		/// <summary>
		/// Starts as true to match DefaultValue(true). The bool auto-properties below have no
		/// default and start as false.
		/// </summary>
		private bool _autoTranslate = true;
		[Description("Auto Translate")]
		[Category("SQLOLEDB")]
		[DefaultValue(true)]
		[DisplayName("Auto Translate")]
		public bool AutoTranslate
		{
			get { return _autoTranslate; }
			set { _autoTranslate = value; }
		}

		[Category("SQLOLEDB")]
		[Description("Current Language")]
		[DisplayName("Current Language")]
		public string CurrentLanguage { get; set; }
			
		[DisplayName("Initial File Name")]
		[Category("SQLOLEDB")]
		[Description("Initial File Name")]
		public string InitialFileName { get; set; }
			
		[DisplayName("Network Address")]
		[Category("SQLOLEDB")]
		[Description("Network Address")]
		public string NetworkAddress { get; set; }

		[DisplayName("Network Library")]
		[Description("Network Library")]
		[Category("SQLOLEDB")]
		public string NetworkLibrary { get; set; }

		/// <summary>
		/// Set to 4096 so a new instance equals its DefaultValue. Changing one of the two without
		/// the other makes tools treat the starting value as modified.
		/// </summary>
		private int _packetSize = 4096;
		[Description("Packet Size")]
		[Category("SQLOLEDB")]
		[DefaultValue(4096)]
		[DisplayName("Packet Size")]
		public int PacketSize
		{
			get { return _packetSize; }
			set { _packetSize = value; }
		}

		[Category("SQLOLEDB")]
		[Description("Replication server name connect option")]
		[DisplayName("Replication server name connect option")]
		public string ReplicationServerNameConnectOption { get; set; }

		[Category("SQLOLEDB")]
		[DisplayName("Tag with column collation when possible")]
		[Description("Tag with column collation when possible")]
		public bool TagWithColumnCollationWhenPossible { get; set; }

		[Description("Use Encryption for Data")]
		[DisplayName("Use Encryption for Data")]
		[Category("SQLOLEDB")]
		public bool UseEncryptionForData { get; set; }

		/// <summary>
		/// Set to 1 to match DefaultValue(1), for the same reason as the other initialized fields.
		/// </summary>
		private int _useProcedureForPrepare = 1;
		[DisplayName("Use Procedure for Prepare")]
		[DefaultValue(1)]
		[Category("SQLOLEDB")]
		[Description("Use Procedure for Prepare")]
		public int UseProcedureForPrepare
		{
			get { return _useProcedureForPrepare; }
			set { _useProcedureForPrepare = value; }
		}

		[Category("SQLOLEDB")]
		[Description("Workstation ID")]
		[DisplayName("Workstation ID")]
		public string WorkstationID { get; set; }

		#endregion

		#endregion

		#region Enumeration for Basic Properties

		/// <summary>
		/// Members take the implicit values 0 through 6 in declaration order. Reordering them
		/// changes stored numbers and which member the zeroed field maps to.
		/// </summary>
		public enum EOLEDBService
		{
			Default,
			EnableAll,
			DisableAll,
			ResourcePooling,
			TransactionEnlistment,
			ClientCursor,
			AggregationAfterSession
		}

		#endregion

		#region Clone()

		/// <summary>
		/// MemberwiseClone makes a shallow copy. It is still independent here, because every field
		/// is a string, number, bool or enum, and editing the copy cannot change the source.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}

		#endregion
	}

	#endregion
}
