/*
 * Holds the settings for seven alert kinds (signal, noise, margin, voltage, VSWR, response and
 * decode) plus a global switch and the email and SMTP details for notifications, and round-trips
 * them through XML. SaveToElement builds one AlertsConfiguration element with an Alerts child
 * holding one element per alert kind, and an EmailSettings child. LoadFromElement reads the same
 * names back into the fields. The string and file methods pass this object to XmlIOHelper. Loading
 * writes only what it finds, so a missing element leaves the fields it covers at their earlier
 * values.
 */
namespace QuariTix
{
	using System;
	using System.Windows.Forms;
	using System.Xml;
	using Norlavik;

	public class AlertsConfiguration : Norlavik.IXmlPersister
	{
		#region Private Members
		/// <summary>
		/// Saved as the AlertsEnabled attribute on the root element. Nothing in this class combines
		/// it with the per-alert Enabled flags.
		/// </summary>
		private bool _alertsGloballyEnabled = true;
		private bool _inSignalAlertEnabled = true;
		private bool _inNoiseAlertEnabled = true;
		private bool _inMarginAlertEnabled = true;
		private bool _voltageAlertEnabled = true;
		private bool _vswrAlertEnabled = true;
		private bool _responseAlertEnabled = true;
		private bool _decodeAlertEnabled = true;

		/// <summary>
		/// Per-alert Default flags, saved as the Default attribute of each alert element. They are
		/// stored apart from the live Enabled flags, and this class never copies one to the other.
		/// </summary>
		private bool _defaultInSignalAlertEnabled = true;
		private bool _defaultInNoiseAlertEnabled = true;
		private bool _defaultInMarginAlertEnabled = true;
		private bool _defaultVoltageAlertEnabled = true;
		private bool _defaultVswrAlertEnabled = true;
		private bool _defaultResponseAlertEnabled = true;
		private bool _defaultDecodeAlertEnabled = true;
		/// <summary>
		/// Saved as the Default attribute of the Alerts element itself, not of any single alert.
		/// </summary>
		private bool _defaultAllAlertsEnabled = true;

		/// <summary>
		/// Thresholds are written as each alert's Trigger attribute. The Min or Max in a name is
		/// kept as it stands, and this class enforces no range on any of them.
		/// </summary>
		private int _inSignalMinAlertLevel = 50;
		private int _inNoiseMaxAlertLevel = 70;
		private int _inMarginMinAlertLevel = 15;
		/// <summary>
		/// The only non-integer threshold. double.ToString follows the current culture, so 12.5 is
		/// written as "12,5" under a comma-decimal culture.
		/// </summary>
		private double _voltageMinAlertLevel = 12.0;
		private int _vswrMaxAlertLevel = 25;
		private int _responseMaxAlertLevel = 60;
		private int _decodeMinAlertLevel = 50;

		/// <summary>
		/// Per-alert email switches and addresses, saved as the Email and EmailAddr attributes of
		/// the matching alert element.
		/// </summary>
		private bool _inSignalEmailNotificationEnabled = false;
		private bool _inNoiseEmailNotificationEnabled = false;
		private bool _inMarginEmailNotificationEnabled = false;
		private bool _voltageEmailNotificationEnabled = false;
		private bool _vswrEmailNotificationEnabled = false;
		private bool _responseEmailNotificationEnabled = false;
		private bool _decodeEmailNotificationEnabled = false;
		/// <summary>
		/// Address strings start empty rather than null, because SaveToElement calls ToString on
		/// each one.
		/// </summary>
		private string _inSignalNotificationAddress = "";
		private string _inNoiseNotificationAddress = "";
		private string _inMarginNotificationAddress = "";
		private string _voltageNotificationAddress = "";
		private string _vswrNotificationAddress = "";
		private string _responseNotificationAddress = "";
		private string _decodeNotificationAddress = "";

		/// <summary>
		/// These fields go into the EmailSettings element as DisEnabled, DisEmailAddr, EmailTo,
		/// SMTPAddr, SMTPUsername, SMTPPassword, EmailFrom and SMTPAuth.
		/// </summary>
		private bool _disconnectEmailNotificationEnabled = false;
		private string _disconnectNotificationAddress = "";
		private string _globalAlertsNotificationAddress = "";
		private string _smtpServerAddress = "";
		private string _smtpServerUsername = "";
		private string _smtpServerPassword = "";
		private string _notificationFromAddress = "";
        private bool _smtpServerRequiresAuth = false;
		#endregion

		#region Constructor/Destructor
		public AlertsConfiguration()
		{
		}

		#endregion

		#region Public Methods (IXmlPersister)
		/// <summary>
		/// The four string and file methods only pass this object on to XmlIOHelper. The XML layout
		/// itself lives in SaveToElement and LoadFromElement.
		/// </summary>
		public string SaveToString()
		{
			return XmlIOHelper.SaveToString(this);
		}

		public void SaveToFile(string filename, bool zip, string zipPassword)
		{
			XmlIOHelper.SaveToFile(this,filename,zip,zipPassword);
		}

		public bool LoadFromString(string theXML)
		{
			return XmlIOHelper.LoadFromString(this,theXML);
		}

		public bool LoadFromFile(string filename, bool zip, string zipPassword)
		{
			return XmlIOHelper.LoadFromFile(this,filename,zip,zipPassword);
		}

		/// <summary>
		/// Builds the tree in a fixed order: the root attribute, then Alerts with seven children,
		/// then EmailSettings. Booleans are written by bool.ToString as True or False, and numbers
		/// by their default ToString.
		/// </summary>
		public System.Xml.XmlElement SaveToElement(System.Xml.XmlDocument theDoc)
		{
			XmlElement e, e2;

			e = theDoc.CreateElement("AlertsConfiguration");
			e.SetAttribute("AlertsEnabled",_alertsGloballyEnabled.ToString());
			// e2 is reused. It holds Alerts first and is pointed at EmailSettings only after
			// Alerts has been appended to the root.
			e2 = theDoc.CreateElement("Alerts");
			e2.SetAttribute("Default", _defaultAllAlertsEnabled.ToString());
			// e3 is reused for each alert element. Each element is appended to Alerts before the
			// variable is pointed at a new one, so none is lost.
			XmlElement e3 = theDoc.CreateElement("SignalAlert");
			e3.SetAttribute("Enabled",_inSignalAlertEnabled.ToString());
			e3.SetAttribute("Trigger",_inSignalMinAlertLevel.ToString());
			e3.SetAttribute("Email",_inSignalEmailNotificationEnabled.ToString());
			e3.SetAttribute("EmailAddr",_inSignalNotificationAddress.ToString());
			e3.SetAttribute("Default", _defaultInSignalAlertEnabled.ToString());
			e2.AppendChild(e3);

			e3 = theDoc.CreateElement("NoiseAlert");
			e3.SetAttribute("Enabled",_inNoiseAlertEnabled.ToString());
			e3.SetAttribute("Trigger",_inNoiseMaxAlertLevel.ToString());
			e3.SetAttribute("Email",_inNoiseEmailNotificationEnabled.ToString());
			e3.SetAttribute("EmailAddr",_inNoiseNotificationAddress.ToString());
			e3.SetAttribute("Default", _defaultInNoiseAlertEnabled.ToString());
			e2.AppendChild(e3);

			e3 = theDoc.CreateElement("MarginAlert");
			e3.SetAttribute("Enabled",_inMarginAlertEnabled.ToString());
			e3.SetAttribute("Trigger",_inMarginMinAlertLevel.ToString());
			e3.SetAttribute("Email",_inMarginEmailNotificationEnabled.ToString());
			e3.SetAttribute("EmailAddr",_inMarginNotificationAddress.ToString());
			e3.SetAttribute("Default", _defaultInMarginAlertEnabled.ToString());
			e2.AppendChild(e3);

			e3 = theDoc.CreateElement("VoltageAlert");
			e3.SetAttribute("Enabled",_voltageAlertEnabled.ToString());
			e3.SetAttribute("Trigger",_voltageMinAlertLevel.ToString());
			e3.SetAttribute("Email",_voltageEmailNotificationEnabled.ToString());
			e3.SetAttribute("EmailAddr",_voltageNotificationAddress.ToString());
			e3.SetAttribute("Default", _defaultVoltageAlertEnabled.ToString());
			e2.AppendChild(e3);

			// Decode is written before VSWR here. LoadFromElement looks each child up by name, so
			// the order does not matter on reading.
			e3 = theDoc.CreateElement("DecodeAlert");
			e3.SetAttribute("Enabled", _decodeAlertEnabled.ToString());
			e3.SetAttribute("Trigger", _decodeMinAlertLevel.ToString());
			e3.SetAttribute("Email", _decodeEmailNotificationEnabled.ToString());
			e3.SetAttribute("EmailAddr", _decodeNotificationAddress.ToString());
			e3.SetAttribute("Default", _defaultDecodeAlertEnabled.ToString());
			e2.AppendChild(e3);

			e3 = theDoc.CreateElement("VSWRAlert");
			e3.SetAttribute("Enabled",_vswrAlertEnabled.ToString());
			e3.SetAttribute("Trigger",_vswrMaxAlertLevel.ToString());
			e3.SetAttribute("Email",_vswrEmailNotificationEnabled.ToString());
			e3.SetAttribute("EmailAddr",_vswrNotificationAddress.ToString());
			e3.SetAttribute("Default", _defaultVswrAlertEnabled.ToString());
			e2.AppendChild(e3);

			e3 = theDoc.CreateElement("ResponseAlert");
			e3.SetAttribute("Enabled",_responseAlertEnabled.ToString());
			e3.SetAttribute("Trigger",_responseMaxAlertLevel.ToString());
			e3.SetAttribute("Email",_responseEmailNotificationEnabled.ToString());
			e3.SetAttribute("EmailAddr",_responseNotificationAddress.ToString());
			e3.SetAttribute("Default", _defaultResponseAlertEnabled.ToString());
			e2.AppendChild(e3);

			e.AppendChild(e2);
			// Element and attribute names here must match those LoadFromElement asks for, or the
			// round trip breaks for that section.
			e2 = theDoc.CreateElement("EmailSettings");
			e2.SetAttribute("EmailTo",_globalAlertsNotificationAddress.ToString());
			e2.SetAttribute("EmailFrom",_notificationFromAddress.ToString());
			e2.SetAttribute("DisEnabled",_disconnectEmailNotificationEnabled.ToString());
			e2.SetAttribute("DisEmailAddr",_disconnectNotificationAddress.ToString());
			e2.SetAttribute("SMTPAuth",_smtpServerRequiresAuth.ToString());
			e2.SetAttribute("SMTPAddr",_smtpServerAddress.ToString());
			e2.SetAttribute("SMTPUsername",_smtpServerUsername.ToString());
			// The SMTP password is written as plain attribute text, like every other value.
			e2.SetAttribute("SMTPPassword",_smtpServerPassword.ToString());
			e.AppendChild(e2);

			return e;
		}

		/// <summary>
		/// Reads the layout that SaveToElement writes. Fields are not reset first, so a missing
		/// Alerts, EmailSettings or alert element leaves its fields at their current values.
		/// Returns true when no exception occurs.
		/// </summary>
		public bool LoadFromElement(System.Xml.XmlElement theElement)
		{
			XmlElement e, e2;

			try
			{
				// Convert.ToBoolean accepts True or False in any letter case. Any other text
				// throws FormatException and sends control to the catch.
				if(theElement.HasAttribute("AlertsEnabled"))
				{
					_alertsGloballyEnabled = Convert.ToBoolean(theElement.GetAttribute("AlertsEnabled"));
				}

				// A null result skips the whole Alerts block, including its Default flag and all
				// seven alerts.
				e = XmlIOHelper.GetUniqueElement("Alerts",theElement);
				if(e != null)
				{
					XmlIOHelper.GetAttributeValue(e,"Default",ref _defaultAllAlertsEnabled);

					// Each alert element is handled on its own, so a missing one leaves only that
					// alert's five fields untouched.
					e2 = XmlIOHelper.GetUniqueElement("SignalAlert",e);
					if(e2 != null)
					{
						XmlIOHelper.GetAttributeValue(e2,"Enabled",ref _inSignalAlertEnabled);
						XmlIOHelper.GetAttributeValue(e2,"Trigger",ref _inSignalMinAlertLevel);
						XmlIOHelper.GetAttributeValue(e2,"Email",ref _inSignalEmailNotificationEnabled);
						XmlIOHelper.GetAttributeValue(e2,"EmailAddr",ref _inSignalNotificationAddress);
						XmlIOHelper.GetAttributeValue(e2,"Default",ref _defaultInSignalAlertEnabled);
					}

					e2 = XmlIOHelper.GetUniqueElement("NoiseAlert",e);
					if(e2 != null)
					{
						XmlIOHelper.GetAttributeValue(e2,"Enabled",ref _inNoiseAlertEnabled);
						XmlIOHelper.GetAttributeValue(e2,"Trigger",ref _inNoiseMaxAlertLevel);
						XmlIOHelper.GetAttributeValue(e2,"Email",ref _inNoiseEmailNotificationEnabled);
						XmlIOHelper.GetAttributeValue(e2,"EmailAddr",ref _inNoiseNotificationAddress);
						XmlIOHelper.GetAttributeValue(e2, "Default", ref _defaultInNoiseAlertEnabled);
					}

					e2 = XmlIOHelper.GetUniqueElement("MarginAlert",e);
					if(e2 != null)
					{
						XmlIOHelper.GetAttributeValue(e2,"Enabled",ref _inMarginAlertEnabled);
						XmlIOHelper.GetAttributeValue(e2,"Trigger",ref _inMarginMinAlertLevel);
						XmlIOHelper.GetAttributeValue(e2,"Email",ref _inMarginEmailNotificationEnabled);
						XmlIOHelper.GetAttributeValue(e2,"EmailAddr",ref _inMarginNotificationAddress);
						XmlIOHelper.GetAttributeValue(e2, "Default", ref _defaultInMarginAlertEnabled);
					}

					e2 = XmlIOHelper.GetUniqueElement("VoltageAlert",e);
					if(e2 != null)
					{
						XmlIOHelper.GetAttributeValue(e2,"Enabled",ref _voltageAlertEnabled);
						// This call binds to the ref double overload, because this threshold is
						// the only double.
						XmlIOHelper.GetAttributeValue(e2,"Trigger",ref _voltageMinAlertLevel);
						XmlIOHelper.GetAttributeValue(e2,"Email",ref _voltageEmailNotificationEnabled);
						XmlIOHelper.GetAttributeValue(e2,"EmailAddr",ref _voltageNotificationAddress);
						XmlIOHelper.GetAttributeValue(e2, "Default", ref _defaultVoltageAlertEnabled);
					}

					e2 = XmlIOHelper.GetUniqueElement("DecodeAlert", e);
					if (e2 != null)
					{
						XmlIOHelper.GetAttributeValue(e2, "Enabled", ref _decodeAlertEnabled);
						XmlIOHelper.GetAttributeValue(e2, "Trigger", ref _decodeMinAlertLevel);
						XmlIOHelper.GetAttributeValue(e2, "Email", ref _decodeEmailNotificationEnabled);
						XmlIOHelper.GetAttributeValue(e2, "EmailAddr", ref _decodeNotificationAddress);
						XmlIOHelper.GetAttributeValue(e2, "Default", ref _defaultDecodeAlertEnabled);
					}

					e2 = XmlIOHelper.GetUniqueElement("VSWRAlert",e);
					if(e2 != null)
					{
						XmlIOHelper.GetAttributeValue(e2,"Enabled",ref _vswrAlertEnabled);
						XmlIOHelper.GetAttributeValue(e2,"Trigger",ref _vswrMaxAlertLevel);
						XmlIOHelper.GetAttributeValue(e2,"Email",ref _vswrEmailNotificationEnabled);
						XmlIOHelper.GetAttributeValue(e2,"EmailAddr",ref _vswrNotificationAddress);
						XmlIOHelper.GetAttributeValue(e2, "Default", ref _defaultVswrAlertEnabled);
					}

					e2 = XmlIOHelper.GetUniqueElement("ResponseAlert",e);
					if(e2 != null)
					{
						XmlIOHelper.GetAttributeValue(e2,"Enabled",ref _responseAlertEnabled);
						XmlIOHelper.GetAttributeValue(e2,"Trigger",ref _responseMaxAlertLevel);
						XmlIOHelper.GetAttributeValue(e2,"Email",ref _responseEmailNotificationEnabled);
						XmlIOHelper.GetAttributeValue(e2,"EmailAddr",ref _responseNotificationAddress);
						XmlIOHelper.GetAttributeValue(e2, "Default", ref _defaultResponseAlertEnabled);
					}
				}

				// EmailSettings is read even when Alerts is absent.
				e = XmlIOHelper.GetUniqueElement("EmailSettings",theElement);
				if(e != null)
				{
					XmlIOHelper.GetAttributeValue(e,"EmailTo",ref _globalAlertsNotificationAddress);
					XmlIOHelper.GetAttributeValue(e,"EmailFrom",ref _notificationFromAddress);
					XmlIOHelper.GetAttributeValue(e,"DisEnabled",ref _disconnectEmailNotificationEnabled);
					XmlIOHelper.GetAttributeValue(e,"DisEmailAddr",ref _disconnectNotificationAddress);
					XmlIOHelper.GetAttributeValue(e,"SMTPAuth",ref _smtpServerRequiresAuth);
					XmlIOHelper.GetAttributeValue(e,"SMTPAddr",ref _smtpServerAddress);
					XmlIOHelper.GetAttributeValue(e,"SMTPUsername",ref _smtpServerUsername);
					XmlIOHelper.GetAttributeValue(e,"SMTPPassword",ref _smtpServerPassword);
				}
				return true;
			}
			catch
			{
				// Any exception ends the load here, including one thrown inside XmlIOHelper.
				// Fields already assigned keep their new values, so a false result can mean a
				// partial load.
				return false;
			}
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// The accessors that follow neither validate nor notify. A new value simply shows up in
		/// the next SaveToElement.
		/// </summary>
		public bool AlertsGloballyEnabled
		{
			get
			{
				return _alertsGloballyEnabled;
			}
			set
			{
				_alertsGloballyEnabled = value;
			}
		}

		public bool InSignalAlertEnabled
		{
			get
			{
				return _inSignalAlertEnabled;
			}
			set
			{
				_inSignalAlertEnabled = value;
			}
		}

		public bool InNoiseAlertEnabled
		{
			get
			{
				return _inNoiseAlertEnabled;
			}
			set
			{
				_inNoiseAlertEnabled = value;
			}
		}

		public bool InMarginAlertEnabled
		{
			get
			{
				return _inMarginAlertEnabled;
			}
			set
			{
				_inMarginAlertEnabled = value;
			}
		}

		public bool VoltageAlertEnabled
		{
			get
			{
				return _voltageAlertEnabled;
			}
			set
			{
				_voltageAlertEnabled = value;
			}
		}

		public bool VswrAlertEnabled
		{
			get
			{
				return _vswrAlertEnabled;
			}
			set
			{
				_vswrAlertEnabled = value;
			}
		}

		public bool ResponseAlertEnabled
		{
			get
			{
				return _responseAlertEnabled;
			}
			set
			{
				_responseAlertEnabled = value;
			}
		}

		public bool DecodeAlertEnabled
		{
			get
			{
				return _decodeAlertEnabled;
			}
			set
			{
				_decodeAlertEnabled = value;
			}
		}


		/// <summary>
		/// Thresholds accept any int, including negatives, and are written unchanged as Trigger.
		/// </summary>
		public int InSignalMinAlertLevel
		{
			get
			{
				return _inSignalMinAlertLevel;
			}
			set
			{
				_inSignalMinAlertLevel = value;
			}
		}

		public int InNoiseMaxAlertLevel
		{
			get
			{
				return _inNoiseMaxAlertLevel;
			}
			set
			{
				_inNoiseMaxAlertLevel = value;
			}
		}

		public int InMarginMinAlertLevel
		{
			get
			{
				return _inMarginMinAlertLevel;
			}
			set
			{
				_inMarginMinAlertLevel = value;
			}
		}

		/// <summary>
		/// Accepts any double. It is saved with the culture-dependent formatting of
		/// double.ToString.
		/// </summary>
		public double VoltageMinAlertLevel
		{
			get
			{
				return _voltageMinAlertLevel;
			}
			set
			{
				_voltageMinAlertLevel = value;
			}
		}

		public int VswrMaxAlertLevel
		{
			get
			{
				return _vswrMaxAlertLevel;
			}
			set
			{
				_vswrMaxAlertLevel = value;
			}
		}

		public int DecodeMinAlertLevel
		{
			get
			{
				return _decodeMinAlertLevel;
			}
			set
			{
				_decodeMinAlertLevel = value;
			}
		}

		public int ResponseMaxAlertLevel
		{
			get
			{
				return _responseMaxAlertLevel;
			}
			set
			{
				_responseMaxAlertLevel = value;
			}
		}

		/// <summary>
		/// Email switches are independent of the matching Enabled flag, and this class stores both
		/// without relating them.
		/// </summary>
		public bool InSignalEmailNotificationEnabled
		{
			get
			{
				return _inSignalEmailNotificationEnabled;
			}
			set
			{
				_inSignalEmailNotificationEnabled = value;
			}
		}

		public bool InNoiseEmailNotificationEnabled
		{
			get
			{
				return _inNoiseEmailNotificationEnabled;
			}
			set
			{
				_inNoiseEmailNotificationEnabled = value;
			}
		}

		public bool InMarginEmailNotificationEnabled
		{
			get
			{
				return _inMarginEmailNotificationEnabled;
			}
			set
			{
				_inMarginEmailNotificationEnabled = value;
			}
		}

		public bool VoltageEmailNotificationEnabled
		{
			get
			{
				return _voltageEmailNotificationEnabled;
			}
			set
			{
				_voltageEmailNotificationEnabled = value;
			}
		}

		public bool VswrEmailNotificationEnabled
		{
			get
			{
				return _vswrEmailNotificationEnabled;
			}
			set
			{
				_vswrEmailNotificationEnabled = value;
			}
		}

		public bool ResponseEmailNotificationEnabled
		{
			get
			{
				return _responseEmailNotificationEnabled;
			}
			set
			{
				_responseEmailNotificationEnabled = value;
			}
		}

		public bool DecodeEmailNotificationEnabled
		{
			get
			{
				return _decodeEmailNotificationEnabled;
			}
			set
			{
				_decodeEmailNotificationEnabled = value;
			}
		}

		public bool DisconnectEmailNotificationEnabled
		{
			get
			{
				return _disconnectEmailNotificationEnabled;
			}
			set
			{
				_disconnectEmailNotificationEnabled = value;
			}
		}

		/// <summary>
		/// This setter and every string setter below accept null. A null then makes the next
		/// SaveToElement throw NullReferenceException at that field's ToString call.
		/// </summary>
		public string InSignalNotificationAddress
		{
			get
			{
				return _inSignalNotificationAddress;
			}
			set
			{
				_inSignalNotificationAddress = value;
			}
		}

		public string InNoiseNotificationAddress
		{
			get
			{
				return _inNoiseNotificationAddress;
			}
			set
			{
				_inNoiseNotificationAddress = value;
			}
		}

		public string InMarginNotificationAddress
		{
			get
			{
				return _inMarginNotificationAddress;
			}
			set
			{
				_inMarginNotificationAddress = value;
			}
		}

		public string VoltageNotificationAddress
		{
			get
			{
				return _voltageNotificationAddress;
			}
			set
			{
				_voltageNotificationAddress = value;
			}
		}

		public string DecodeNotificationAddress
		{
			get
			{
				return _decodeNotificationAddress;
			}
			set
			{
				_decodeNotificationAddress = value;
			}
		}

		public string ResponseNotificationAddress
		{
			get
			{
				return _responseNotificationAddress;
			}
			set
			{
				_responseNotificationAddress = value;
			}
		}

		public string VswrNotificationAddress
		{
			get
			{
				return _vswrNotificationAddress;
			}
			set
			{
				_vswrNotificationAddress = value;
			}
		}

		public string DisconnectNotificationAddress
		{
			get
			{
				return _disconnectNotificationAddress;
			}
			set
			{
				_disconnectNotificationAddress = value;
			}
		}

		/// <summary>
		/// Saved as EmailTo in EmailSettings, separate from the per-alert EmailAddr values.
		/// </summary>
		public string GlobalAlertsNotificationAddress
		{
			get
			{
				return _globalAlertsNotificationAddress;
			}
			set
			{
				_globalAlertsNotificationAddress = value;
			}
		}

		/// <summary>
		/// The SMTP address, user name and password are only stored and saved as strings. Nothing
		/// in this class contacts a server or checks them.
		/// </summary>
		public string SmtpServerAddress
		{
			get
			{
				return _smtpServerAddress;
			}
			set
			{
				_smtpServerAddress = value;
			}
		}

		public string SmtpServerUsername
		{
			get
			{
				return _smtpServerUsername;
			}
			set
			{
				_smtpServerUsername = value;
			}
		}

		public string SmtpServerPassword
		{
			get
			{
				return _smtpServerPassword;
			}
			set
			{
				_smtpServerPassword = value;
			}
		}

		public string NotificationFromAddress
		{
			get
			{
				return _notificationFromAddress;
			}
			set
			{
				_notificationFromAddress = value;
			}
		}

		/// <summary>
		/// Saved as SMTPAuth. Setting it to false does not clear the stored user name or password.
		/// </summary>
		public bool SmtpServerRequiresAuth
		{
			get
			{
				return _smtpServerRequiresAuth;
			}
			set
			{
				_smtpServerRequiresAuth = value;
			}
		}

		/// <summary>
		/// Default flags are saved as the Default attribute of the matching alert element and
		/// restored by LoadFromElement. Setting one leaves the live Enabled flag alone.
		/// </summary>
		public bool DefaultInSignalAlertEnabled {
			get {
				return _defaultInSignalAlertEnabled;
			}
			set {
				_defaultInSignalAlertEnabled = value;
			}
		}	
		public bool DefaultInNoiseAlertEnabled {
			get {
				return _defaultInNoiseAlertEnabled;
			}
			set {
				_defaultInNoiseAlertEnabled = value;
			}
		}
		public bool DefaultInMarginAlertEnabled {
			get {
				return _defaultInMarginAlertEnabled;
			}
			set {
				_defaultInMarginAlertEnabled = value;
			}
		}
		public bool DefaultVswrAlertEnabled {
			get {
				return _defaultVswrAlertEnabled;
			}
			set {
				_defaultVswrAlertEnabled = value;
			}
		}
		public bool DefaultResponseAlertEnabled {
			get {
				return _defaultResponseAlertEnabled;
			}
			set {
				_defaultResponseAlertEnabled = value;
			}
		}
		public bool DefaultDecodeAlertEnabled {
			get {
				return _defaultDecodeAlertEnabled;
			}
			set {
				_defaultDecodeAlertEnabled = value;
			}
		}
		public bool DefaultVoltageAlertEnabled {
			get {
				return _defaultVoltageAlertEnabled;
			}
			set {
				_defaultVoltageAlertEnabled = value;
			}
		}
		/// <summary>
		/// Maps to the Default attribute on the Alerts element rather than on any one alert.
		/// </summary>
		public bool DefaultAllAlertsEnabled {
			get {
				return _defaultAllAlertsEnabled;
			}
			set {
				_defaultAllAlertsEnabled = value;
			}
		}
		#endregion
	}
}
