namespace Diagnostics
{
	using System;
	using System.Windows.Forms;
	using System.Xml;
	using QuariTix;
    using Norlavik;


	/// <summary>
	/// Options for the Diagnostics program
	/// </summary>
	public class DiagNetworkOptions : OptionsBase
	{
		/// <summary>
		/// Hard default for the PollRate option; LoadHardDefaults copies it into the option table,
		/// so a settings file overrides it.
		/// </summary>
		private int    _defaultPollRate = 200;
		private	int    _defaultPollInterval = 130;            // used for determining the damp time between polling radio packets
		private int    _defaultMaxPollInterval = 500;         // used in the polling algorithm
		private int    _defaultPollFlowControlDampTimeout = 2000;  // this is the amound of time in milliseconds that the 

		// serial interface is free of packets will the feedback applet is on
		private int    _defaultGlobalAlertLogMaxSize = 200;   // used to store the number of files to keep in the global logging folder
		
		private bool   _defaultLogAlerts = false;

		private bool   _defaultLogDiag = false;

		private string _defaultDiagLogPath = "";
		private string _defaultAlertsLogPath = "";

		/// <summary>
		/// Kept apart from _connectionManager so DefaultConfigManager still reports the hard
		/// defaults after settings are loaded or edited.
		/// </summary>
		private ConnectionManager _defaultConnectionManager = new ConnectionManager();
		private ConnectionManager _connectionManager = new ConnectionManager();

		private bool _defaultPlotSignal = true;
		private bool _defaultPlotNoise = true;
		private bool _defaultPlotDecode = true;

        /// <summary>
        /// Same split as the connection manager: a pristine default and a live copy that is loaded
        /// and saved.
        /// </summary>
        private AlertsConfiguration _defaultAlertsConfig = new AlertsConfiguration();
        private AlertsConfiguration _alertsConfig = new AlertsConfiguration();

		/// <summary>
		/// The settings file always sits next to the executable, so every user of one install
		/// shares it.
		/// </summary>
		private string _filename = Application.StartupPath + @"\DiagNetworkSettings.xml";

		// the construction also loads hard and file default values
		public DiagNetworkOptions()
		{
			// Hard defaults go in first so any key missing from the file still has a value after
			// LoadFileDefaults.
			LoadHardDefaults();
			LoadFileDefaults();
		}

		// construct the object from a string
		public DiagNetworkOptions( string theXML )
		{
			// Hard defaults first so keys absent from theXML keep their defaults and the indexing
			// of "ConnectionManager" and "AlertsConfig" below finds a value.
			LoadHardDefaults();
			LoadFromString( theXML );

			// Rebuilds the live objects from the loaded strings.
			_connectionManager.LoadFromString( m_options[ "ConnectionManager" ].ToString() );
            _alertsConfig.LoadFromString(m_options["AlertsConfig"].ToString());
		}

		/// <summary>
		/// Resets every option to the compiled-in values and rebuilds both nested objects from
		/// their default string forms.
		/// </summary>
		public override void LoadHardDefaults()
		{
			m_options["PollRate"] = _defaultPollRate;
			m_options["PollInterval"] = _defaultPollInterval;
			m_options["MaxPollInterval"] = _defaultMaxPollInterval;
			m_options["PollFlowControlDampTimeout"] = _defaultPollFlowControlDampTimeout;
			m_options["GlobalAlertLogMaxSize"] = _defaultGlobalAlertLogMaxSize;
			m_options["LogAlerts"] = _defaultLogAlerts;
			m_options["LogDiag"] = _defaultLogDiag;
			m_options["DiagLogPath"] = _defaultDiagLogPath;
			m_options["AlertsLogPath"] = _defaultAlertsLogPath;
			// Nested objects are stored in the option table as their string form; the live objects
			// are rebuilt from these strings and written back before each save.
			m_options["ConnectionManager"] = _defaultConnectionManager.SaveToString();

			m_options["PlotSignal"] = _defaultPlotSignal;
			m_options["PlotNoise"] = _defaultPlotNoise;
			m_options["PlotDecode"] = _defaultPlotDecode;

            m_options["AlertsConfig"] = _defaultAlertsConfig.SaveToString();

			// load the objects from their string forms
			_connectionManager.LoadFromString( m_options[ "ConnectionManager" ].ToString() );
            _alertsConfig.LoadFromString(m_options["AlertsConfig"].ToString());
		}
		/// <summary>
		/// On first run, when no file exists, the current options are written out so the file
		/// exists from then on.
		/// </summary>
		public override void LoadFileDefaults()
		{
			// Without the file the table still holds the hard defaults loaded earlier, and those
			// are what get saved.
			if ( System.IO.File.Exists( _filename ) )
			{
				// put the settings in the object from the file
				base.LoadFromFile( _filename, false, null );

				// load the objects from their string forms
				_connectionManager.LoadFromString( m_options[ "ConnectionManager" ].ToString() );
                _alertsConfig.LoadFromString(m_options["AlertsConfig"].ToString());
            }
			else
				// save the hard defaults to the xml file
				base.SaveToFile( _filename, false, null );
		}
		/// <summary>
		/// Same order as the default constructor: hard defaults, then the file overrides them.
		/// </summary>
		public override void LoadAllDefaults()
		{
			LoadHardDefaults();
			LoadFileDefaults();
		}
	
		#region Persistence

		/// <summary>
		/// Load Options From an XML string
		/// </summary>
		/// <param name="theXML"></param>
		/// <returns></returns>
		public bool LoadFromString( string theXML )
		{
			// The base loader fills only the option table; the nested objects must be rebuilt from
			// it or they keep their old state.
			bool isOk = base.LoadFromString( theXML );

			_connectionManager.LoadFromString( m_options[ "ConnectionManager" ].ToString() );
            _alertsConfig.LoadFromString(m_options["AlertsConfig"].ToString());

			return isOk;
		}
	
		/// <summary>
		/// Load settings From XmlElement
		/// </summary>
		/// <param name="theElement"></param>
		/// <returns></returns>
		public bool LoadFromElement( XmlElement theElement )
		{
			// Same two-step load as LoadFromString, starting from an XmlElement.
			bool isOk = base.LoadFromElement( theElement );

			_connectionManager.LoadFromString( m_options[ "ConnectionManager" ].ToString() );
            _alertsConfig.LoadFromString(m_options["AlertsConfig"].ToString());
            
            return isOk;
		}

		/// <summary>
		/// Save settings to XmlElement
		/// </summary>
		/// <param name="theDoc"></param>
		/// <returns></returns>
		public XmlElement SaveToElement( XmlDocument theDoc )
		{
			// save the settings
			m_options[ "ConnectionManager" ] = _connectionManager.SaveToString();
            // The live objects may have changed since the last load, so they are serialised back
            // into the table before the base save writes it.
            m_options["AlertsConfig"] = _alertsConfig.SaveToString();
            
            return base.SaveToElement ( theDoc );
		}

		/// <summary>
		/// Save settings to file
		/// </summary>
		public void SaveToFile()
		{
			// save the settings
			m_options[ "ConnectionManager" ] = _connectionManager.SaveToString();
            // Serialise the nested objects first, or the file would hold stale copies.
            m_options["AlertsConfig"] = _alertsConfig.SaveToString();
            
            base.SaveToFile( _filename, false, null );
		}


		/// <summary>
		/// Save settings to string
		/// </summary>
		/// <returns></returns>
		public string SaveToString()
		{
			// save the settings
			m_options[ "ConnectionManager" ] = _connectionManager.SaveToString();
            // Same refresh as SaveToFile, so the returned string matches the live objects.
            m_options["AlertsConfig"] = _alertsConfig.SaveToString();
            
            return base.SaveToString();
		}

		#endregion Persistence
		#region Properties

        public AlertsConfiguration DefaultAlertsConfig
        {
            get { return _defaultAlertsConfig; }
        }

        /// <summary>
        /// Replacing the object takes effect on disk only at the next save, when it is serialised
        /// into the table.
        /// </summary>
        public AlertsConfiguration AlertsConfig
        {
            get { return _alertsConfig; }
            set { _alertsConfig = value; }
        }

		public bool DefaultPlotDecode
		{
			get{ return _defaultPlotDecode; }
		}
		public bool PlotDecode
		{
			// The value can come from XML as text, so it is converted on each read instead of
			// cast.
			get{ return Convert.ToBoolean( m_options[ "PlotDecode" ] ); }
			set{ m_options[ "PlotDecode" ] = value; }
		}

		public bool DefaultPlotNoise
		{
			get{ return _defaultPlotNoise; }
		}
		public bool PlotNoise
		{
			get{ return Convert.ToBoolean( m_options[ "PlotNoise" ] ); }
			set{ m_options[ "PlotNoise" ] = value; }
		}

		public bool DefaultPlotSignal
		{
			get{ return _defaultPlotSignal; }
		}
		public bool PlotSignal
		{
			get{ return Convert.ToBoolean( m_options[ "PlotSignal" ] ); }
			set{ m_options[ "PlotSignal" ] = value; }
		}

		/// <summary>
		/// returns default version of connection manager options
		/// </summary>
		public ConnectionManager DefaultConfigManager
		{
			get{ return _defaultConnectionManager; }
		}

		/// <summary>
		/// sets and returns the connection manager object
		/// </summary>
		public ConnectionManager ConnectionManager
		{
			// Replacing the object is written out only by the next save call.
			get{ return _connectionManager; }
			set{ _connectionManager = value; }
		}


		/// <summary>
		/// returns default alert log path
		/// </summary>
		public string DefaultAlertsLogPath
		{
			get{ return _defaultAlertsLogPath; }
		}

		/// <summary>
		/// gets and sets the alerts log path
		/// </summary>
		public string AlertsLogPath
		{
			get{ return Convert.ToString( m_options[ "AlertsLogPath" ] ); }
			set{ m_options[ "AlertsLogPath" ] = value; }
		}


		/// <summary>
		/// returns the default diag log path
		/// </summary>
		public string DefaultDiagLogPath
		{
			get{ return _defaultDiagLogPath; }
		}

		/// <summary>
		/// gets and sets the diag log path
		/// </summary>
		public string DiagLogPath
		{
			get{ return Convert.ToString( m_options[ "DiagLogPath" ] ); }
			set{ m_options[ "DiagLogPath" ] = value; }
		}


		public bool DefaultLogDiag
		{
			get{ return _defaultLogDiag; }
		}
		public bool LogDiag
		{
			get{ return Convert.ToBoolean( m_options[ "LogDiag" ] ); }
			set{ m_options[ "LogDiag" ] = value; }
		}


		public bool DefaultLogAlerts
		{
			get{ return _defaultLogAlerts; }
		}
		public bool LogAlerts
		{
			get{ return Convert.ToBoolean( m_options[ "LogAlerts" ] ); }
			set{ m_options[ "LogAlerts" ] = value; }
		}

		public int DefaultGlobalAlertLogMaxSize
		{
			get{ return _defaultGlobalAlertLogMaxSize; }
		}
		public int GlobalAlertLogMaxSize
		{
			// Converted on each read because a value loaded from the file may be stored as a
			// string.
			get{ return Convert.ToInt32( m_options[ "GlobalAlertLogMaxSize" ] ); }
			set{ m_options[ "GlobalAlertLogMaxSize" ] = value; }
		}

		public int DefaultPollRate
		{
			get{ return _defaultPollRate; }
		}
		public int PollRate
		{
			get{ return Convert.ToInt32( m_options[ "PollRate" ] ); }
			set{ m_options[ "PollRate" ] = value; }
		}

		public int DefaultPollInterval
		{
			get{ return _defaultPollInterval; }
		}
		public int PollInterval
		{
			get{ return Convert.ToInt32( m_options[ "PollInterval" ] ); }
			set{ m_options[ "PollInterval" ] = value; }
		}
		
		public int DefaultMaxPollInterval
		{
			get{ return _defaultMaxPollInterval; }
		}
		public int MaxPollInterval
		{
			get{ return Convert.ToInt32( m_options[ "MaxPollInterval" ] ); }
			set{ m_options[ "MaxPollInterval" ] = value; }
		}


		public int DefaultPollFlowControlDampTimeout
		{
			get{ return _defaultPollFlowControlDampTimeout; }
		}
		public int PollFlowControlDampTimeout
		{
			// Stored in milliseconds; the hard default of 2000 gives two seconds.
			get{ return Convert.ToInt32( m_options[ "PollFlowControlDampTimeout" ] ); }
			set{ m_options[ "PollFlowControlDampTimeout" ] = value; }
		}

		#endregion Properties
	}
}
