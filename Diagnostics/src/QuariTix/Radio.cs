/*
 * Tracks one radio in a polled network. It classifies the radio by its numeric id and takes in
 * decoded F0, F2, F5 and F8 packets through the constructors and Update overloads. For each
 * reading it keeps the latest value, a running minimum and maximum with timestamps, a bounded
 * history of graph points and a bounded alert log. EEPROM replies go into configTable, keyed by
 * address, and NextAddressToPoll walks configList to pick the next address to request, taking
 * turns with the VSWR address. Alerts latch: each kind is logged once when its threshold in the
 * shared AlertsConfiguration is crossed, then stays silent until its triggered flag is cleared.
 * The read-only properties turn stored raw values into display text, where -1 (or -10 for the
 * frequency error) means no value yet and is shown as "--".
 */
namespace QuariTix
{
	using System;
	using System.Collections;
	using System.Text;
	using System.Xml;

	using Norlavik;

	/// <summary>
	/// One instance per radio id. Every constructor runs three steps in the same order before any
	/// packet data is applied: it sets the alert defaults, classifies the id into a radio type, and
	/// then builds the poll list.
	/// </summary>
	public class Radio : IRadio, IXmlPersister
	{

		#region Define section

		/// <summary>
		/// Radio type codes stored in radioType. The constructors pick one from the id, and
		/// RADIO_TYPE_UNKNOWN remains when the id falls in no range.
		/// </summary>
		public const int RADIO_TYPE_FGR900 = 0;
		public const int RADIO_TYPE_FGR2400 = 1;
		public const int RADIO_TYPE_HT900 = 2;
		public const int RADIO_TYPE_UNKNOWN = 99;

		/// <summary>
		/// Id ranges used to classify a radio. Every bound is tested with strict &gt; and &lt;
		/// except the upper FGR_1 bound, which uses &lt;=. So 8990000 counts as FGR900, while
		/// 8930000 and 8800000 themselves match no range and stay unknown.
		/// </summary>
		private const int SER_NUM_FGR_1_LOW = 8930000;
		private const int SER_NUM_FGR_1_HIGH = 8990000;
		private const int SER_NUM_FGR_2_LOW = 9110000;
		private const int SER_NUM_FGR_2_HIGH = 9999999;
		private const int SER_NUM_HT_1_LOW = 8800000;
		private const int SER_NUM_HT_1_HIGH = 8929999;
		/// <summary>
		/// The I_1 range is checked first, and it is the only range that selects FGR2400 and
		/// firmware prefix 3.0.
		/// </summary>
		private const int SER_NUM_I_1_LOW = 2400000;
		private const int SER_NUM_I_1_HIGH = 2600000;

		/// <summary>
		/// Display text for a value not yet received. EncryptionString and BreakToSetupString also
		/// return it for codes they do not map, and MCUSpeedString returns it for every HT900
		/// radio.
		/// </summary>
		private const string DEFAULT_NOVALUE_STRING = "--";

		#region Radio Config Table Index Defines

		// Port 1
		public int SERIAL_INTERFACE = 0x409;
		/// <summary>
		/// EEPROM addresses used as configTable keys. Addresses declared const are the same for
		/// every radio type. Plain instance fields, such as SERIAL_INTERFACE just above, can be
		/// rewritten by updateEepromToHTValues for HT900 radios, so each radio may hold different
		/// values in them.
		/// </summary>
		public const int MODEM_MODE = 0xD80;
		public const int BAUD_RATE_LOW = 0xD81;
		public const int BAUD_RATE_HIGH = 0xD94;
		public const int RS232_MODE = 0xD95;
		public int TURN_ON_DELAY = 0x420;
		public int TURN_OFF_DELAY = 0x40F;
		public const int MODBUS_RTU = 0xF33;
		public const int RETRY_TIMEOUT = 0xD82;
		public const int XTAL_TUNE = 0xD83;
		public const int SLICER_THRESHOLD = 0xD84;
		public const int FREQUENCY = 0xD85;
		public int FREQUENCY_KEY = 0xD86;
		public const int MAX_PACKET_SIZE = 0xD87;
		public const int RF_DATA_RATE = 0xD88;
		public const int MIN_PACKET_SIZE = 0xD89;
		public const int XMIT_RATE = 0xD8A;
		public const int XMIT_POWER = 0xD8B;
		public int CALIBRATION_CONST = 0x40E;
		public const int RTS_CTS_CONTROL = 0xE12;
		public const int HOP_TABLE_SIZE = 0xF35;
		public const int HOP_TABLE_OFFSET = 0xF38;
		public const int NUMBER_REPEATERS = 0xD8E;
		public const int MASTER_PACKET_REPEAT = 0xD8F;
		public const int MAX_SLAVE_RETRY = 0xD90;
		public const int RETRY_ODDS = 0xD91;
		public const int DTR_CONNECT = 0xD92;
		public int REPEATER_FREQ = 0xD93;
		public const int LOW_POWER_MODE = 0xF39;
		public const int PPS_ENABLE = 0xF36;
		public const int SLAVE_REPEATER = 0xF3A;
		public const int MULTIMASTER_SYNC = 0xF2F;
		public int NETWORK_ID_HIGH = 0xF41;
		public int NETWORK_ID_LOW = 0xF2E;
		public const int SUBNET_ID = 0xF3E;
		public const int RADIO_ID_HIGH = 0xF3F;
		public const int RADIO_ID_LOW = 0xF40;
		public const int FREQUENCY_TABLE = 0xE0F;
		public const int DIAGNOSTICS = 0xF3C;
		public const int RADIO_ID_SUPER = 0xF42;
		public int FLOW_CONTROL = 0x40C;
		public int HIGH_NOISE = 0x40D;
		public int MCU_SPEED = 0x40B;
		public int REMOTE_LED = 0x41A;
		public int FREQ_ZONES_LOW = 0x43F;
		public int FREQ_ZONES_HIGH = 0x43E;
		/// <summary>
		/// NextAddressToPoll requests VSWR_REFLECTED on every other call. A reply to it updates the
		/// vswr reading, its range and the VSWR alert, in both Update(F2) and Update(F8).
		/// </summary>
		public const int VSWR_REFLECTED = 0x11FC;
		/// <summary>
		/// Raw transmit-current byte. XmitCurrent and AveragePower scale it by 2060/255 in integer
		/// arithmetic.
		/// </summary>
		public const int XMIT_CURRENT = 0x11FA;

		// Network Configuration for FGR2400 FH

		// Port 1
		public const int IP_ADDRESS_1_0 = 0xF43;
		/// <summary>
		/// The four octets of the first IP address. IPAddress1String joins them with dots in _0 to
		/// _3 order, and only once all four are in configTable.
		/// </summary>
		public const int IP_ADDRESS_1_1 = 0xF44;
		public const int IP_ADDRESS_1_2 = 0xF45;
		public const int IP_ADDRESS_1_3 = 0xF46;
		public int ETHERNET_MODE = 0x414;
		public int ETHERNET_FULL_DUPLEX = 0x415;
		public int SLAVE_IP_STACK = 0x416;
		public int SLAVE_UDP_MODE = 0x417;
		/// <summary>
		/// UDP port 1 is stored as a high and low byte pair, and UDPPort1 combines them as high *
		/// 256 + low.
		/// </summary>
		public int UDP_PORT_1_HIGH = 0x41C;
		public int UDP_PORT_1_LOW = 0x41D;

		// Port 2
		public int IP_ADDRESS_2_0 = 0x447;
		/// <summary>
		/// The port 2 addresses are instance fields because updateEepromToHTValues moves them for
		/// HT900 radios, for example 0x448 becomes 0x848.
		/// </summary>
		public int IP_ADDRESS_2_1 = 0x448;
		public int IP_ADDRESS_2_2 = 0x449;
		public int IP_ADDRESS_2_3 = 0x44A;
		public int UDP_PORT_2_HIGH = 0x44B;
		public int UDP_PORT_2_LOW = 0x44C;
		public int MAC_FILTER = 0x44D;
		public int SETUP_PORT = 0x40A;
		public const int SLAVE_SECURITY = 0xE11;
		public int LOCAL_ACCESS = 0x44E;

		// FGR2400 HT additions
		public const int DISTANCE_DELAY = 0xF3B;
		/// <summary>
		/// DISTANCE_DELAY and ENCRYPTION are added to the poll list only for HT900 radios. Their
		/// properties report -1 or "--" for every other type, even if a value was stored.
		/// </summary>
		public const int ENCRYPTION = 0x970;

		/// <summary>
		/// BREAK_TO_SETUP and the RADIO_NAME addresses are polled for every radio type, and
		/// updateEepromToHTValues does not move them.
		/// </summary>
		public int BREAK_TO_SETUP = 0x96D;
		/// <summary>
		/// The twenty name addresses run consecutively from 0xA40 to 0xA53. RadioNameString reads
		/// them as RADIO_NAME_0 + i rather than through the separate fields, so they must stay
		/// contiguous.
		/// </summary>
		public int RADIO_NAME_0 = 0xA40;
		public int RADIO_NAME_1 = 0xA41;
		public int RADIO_NAME_2 = 0xA42;
		public int RADIO_NAME_3 = 0xA43;
		public int RADIO_NAME_4 = 0xA44;
		public int RADIO_NAME_5 = 0xA45;
		public int RADIO_NAME_6 = 0xA46;
		public int RADIO_NAME_7 = 0xA47;
		public int RADIO_NAME_8 = 0xA48;
		public int RADIO_NAME_9 = 0xA49;
		public int RADIO_NAME_10 = 0xA4A;
		public int RADIO_NAME_11 = 0xA4B;
		public int RADIO_NAME_12 = 0xA4C;
		public int RADIO_NAME_13 = 0xA4D;
		public int RADIO_NAME_14 = 0xA4E;
		public int RADIO_NAME_15 = 0xA4F;
		public int RADIO_NAME_16 = 0xA50;
		public int RADIO_NAME_17 = 0xA51;
		public int RADIO_NAME_18 = 0xA52;
		public int RADIO_NAME_19 = 0xA53;

		#endregion

		// Max packet history size

		public const int MAX_ALERT_LOG_ENTRIES = 25;
		/// <summary>
		/// Caps for the queues: 25 entries for each alert queue and 2500 history points. Update(F0)
		/// adds at most one point per second, so 2500 points from it span about 41 minutes.
		/// Update(F8) adds a point on every call, so its span depends on how often slaves report.
		/// </summary>
		public const int MAX_HISTORY_LENGTH = 2500;
		public const int MAX_HISTORY_SPAN_HRS = 2;

		#endregion

		#region Member Variable Section

		/// <summary>
		/// When true, four of the constructors and ProcessResponseAlert write trace lines to the
		/// console.
		/// </summary>
		bool debug = false;

		// Indigenous Data

		private int id;
		/// <summary>
		/// Null until set. The F0 constructor names the master "Master", the F8 constructor uses an
		/// empty string, and the XML constructor reads the Name attribute.
		/// </summary>
		private string name = null;
		private bool isMaster = false;
		/// <summary>
		/// Stays -1 until an F0 or F8 packet arrives, and FirmwareString shows "--" for it until
		/// then.
		/// </summary>
		private double firmwareVersion = -1;
		private int totalPollsReceived = 0;
		/// <summary>
		/// Starts at construction time, so ProcessResponseAlert measures silence from creation for
		/// a radio that never answers. Only Update(F0), Update(F2) and Update(F8) refresh it.
		/// </summary>
		private System.DateTime lastResponse = DateTime.Now;
		private int totalBytesOut = 0;
		private bool rtsState = false;
		private bool ctsState = false;
		private bool dtrState = false;
		/// <summary>
		/// Added to the packet's firmware byte divided by 100. The constructors set 3.0 for
		/// FGR2400; every other type keeps 2.0.
		/// </summary>
		private double firmwarePrefix = 2.0;
		private int radioType = RADIO_TYPE_UNKNOWN;
		/// <summary>
		/// pollCount is the current index into configList for NextAddressToPoll. pollCountTotal is
		/// the list length, captured by loadConfigList.
		/// </summary>
		private int pollCount = 0;
		private int pollCountTotal = 0;

		// History

		private Hashtable configTable = new Hashtable();
		/// <summary>
		/// The ordered addresses that NextAddressToPoll walks. It is rebuilt by loadConfigList and
		/// never contains VSWR_REFLECTED.
		/// </summary>
		private ArrayList configList = new ArrayList();
		/// <summary>
		/// diagDataHistory holds GraphData points up to MAX_HISTORY_LENGTH. alertLog and
		/// lastAlertLog each hold DiagAlertLogEntry items up to MAX_ALERT_LOG_ENTRIES, and
		/// lastAlertLog is emptied each time LastAlerts is read.
		/// </summary>
		private Queue diagDataHistory = new Queue();
		private Queue alertLog = new Queue();
		private Queue lastAlertLog = new Queue();
		/// <summary>
		/// Time of the last diagHistoryAdd. It gates the one-second history rate in Update(F0) and
		/// is reset by every point added, whichever path added it.
		/// </summary>
		private DateTime _lastHistoryLogged = DateTime.Now;
		/// <summary>
		/// _pollEnd becomes true once every configList address has a value; from then on polling
		/// cycles through all of them. _pollToggle makes config requests take turns with VSWR
		/// requests.
		/// </summary>
		private bool _pollEnd = false;
		private bool _pollToggle = false;
		private int _lastPolledAddress = 0x0;

		// Alerts

		private AlertsConfiguration _alertsConfiguration = null;
		/// <summary>
		/// Per-radio master switch that every alert check also requires. EnableAlerts and
		/// DisableAlerts leave it unchanged.
		/// </summary>
		private bool _allAlertsEnabled = true;

		// 1 Hz log data

		DiagLogData _lastLogData = null;

		// Calculated

		private double distance = -1;
		/// <summary>
		/// One row per repeater: column 0 is the id, column 1 the signal and column 2 the trip
		/// time, as the XML methods write and read them. Update(F8) stores a reference to the
		/// packet's array rather than a copy.
		/// </summary>
		private int[,] repeaterData;

		/// <summary>
		/// inSignal and inNoise come from the F8 packet's signalIn and noiseIn, and inNoise also
		/// comes from F0. outSignal comes from signalAtMaster or the first repeater row, and
		/// outNoise from the argument passed to Update(F8).
		/// </summary>
		private int inSignal = -1;
		private int inNoise = -1;
		/// <summary>
		/// Margins are never read from a packet; they are derived. inMargin = inSignal - inNoise
		/// and outMargin = outSignal - outNoise.
		/// </summary>
		private int inMargin = -1;

		private int outSignal = -1;
		private int outNoise = -1;
		private int outMargin = -1;

		/// <summary>
		/// Each Max/Min pair and its times are seeded on the first F0 or F8 update and then widened
		/// with &gt;= and &lt;=. A tie therefore moves the timestamp to the latest occurrence.
		/// </summary>
		private int inSignalMax = -1;
		private int inSignalMin = -1;
		private DateTime inSignalMaxTime;
		private DateTime inSignalMinTime;

		private int inNoiseMax = -1;
		private int inNoiseMin = -1;
		private DateTime inNoiseMaxTime;
		private DateTime inNoiseMinTime;

		private int inMarginMax = -1;
		private int inMarginMin = -1;
		private DateTime inMarginMaxTime;
		private DateTime inMarginMinTime;

		private int outSignalMax = -1;
		private int outSignalMin = -1;
		DateTime outSignalMaxTime;
		DateTime outSignalMinTime;

		private int outNoiseMax = -1;
		private int outNoiseMin = -1;
		DateTime outNoiseMaxTime;
		DateTime outNoiseMinTime;

		private int outMarginMax = -1;
		private int outMarginMin = -1;
		DateTime outMarginMaxTime;
		DateTime outMarginMinTime;

		/// <summary>
		/// Stays -1 until an F8 packet or an XML load sets it. SaveToElement writes repeater rows
		/// only when it is positive.
		/// </summary>
		private int numRepeaters = -1;
		private int numDisconnects = -1;
		private int decodeSuccess = -1;
		private int decodeSuccessMax = -1;
		private int decodeSuccessMin = -1;
		DateTime decodeSuccessMaxTime;
		DateTime decodeSuccessMinTime;

		/// <summary>
		/// Both Update(F0) and Update(F8) store the packet voltage plus 0.6, so this value, its
		/// range and the voltage alert all include that offset.
		/// </summary>
		private double voltage = -1;
		private double temperature = -1;
		private double voltageMax = -1;
		private double voltageMin = -1;
		private double tempMax = -1;
		private double tempMin = -1;
		DateTime voltageMaxTime;
		DateTime voltageMinTime;
		DateTime tempMaxTime;
		DateTime tempMinTime;

		private int vswr = -1;
		private int vswrMax = -1;
		private int vswrMin = -1;
		DateTime vswrMaxTime;
		DateTime vswrMinTime;
		/// <summary>
		/// Uses -10 rather than -1 as its no-value sentinel, and FrequencyErrorString checks for
		/// it.
		/// </summary>
		private double vcoMonitor = -10;

		/// <summary>
		/// _firstTime is shared by Update(F0) and Update(F8), so whichever arrives first seeds the
		/// ranges. _vswrFirstTime separately seeds the VSWR pair on the first VSWR reply.
		/// </summary>
		bool _firstTime = true;
		bool _vswrFirstTime = true;

		/// <summary>
		/// Backs Active. It becomes true on any Update call and on a successful XML load. The F5
		/// constructor alone leaves it false.
		/// </summary>
		bool _heardFrom = false;

		// Alert State Flags

		bool responseAlertEnabled = true;
		/// <summary>
		/// Each alert kind has two flags. The Enabled flag is a per-radio opt-in that is saved to
		/// XML. The Triggered flag latches when the alert fires, so the alert is logged once and
		/// then stays silent until the flag is cleared.
		/// </summary>
		bool responseAlertTriggered = false;
		bool inSignalAlertEnabled = true;
		bool inSignalAlertTriggered = false;
		bool inNoiseAlertEnabled = true;
		bool inNoiseAlertTriggered = false;
		bool inMarginAlertEnabled = true;
		bool inMarginAlertTriggered = false;
		bool decodeAlertEnabled = true;
		bool decodeAlertTriggered = false;
		bool voltageAlertEnabled = true;
		bool voltageAlertTriggered = false;
		bool vswrAlertEnabled = true;
		bool vswrAlertTriggered = false;

		// Alert History

		DiagAlertLogEntry _lastDecodeAlert = null;
		/// <summary>
		/// The entry most recently logged for each kind. It outlives the capped log queues and is
		/// reset to null only by ClearAllTriggeredAlerts.
		/// </summary>
		DiagAlertLogEntry _lastVoltageAlert = null;
		DiagAlertLogEntry _lastVswrAlert = null;
		DiagAlertLogEntry _lastInSignalAlert = null;
		DiagAlertLogEntry _lastInNoiseAlert = null;
		DiagAlertLogEntry _lastInMarginAlert = null;
		DiagAlertLogEntry _lastResponseAlert = null;
		#endregion

		#region Constructor Section

		/// <summary>
		/// Restores a radio from XML. The alert defaults are applied before LoadFromElement so that
		/// saved per-radio flags override them. The id read from the element is the one the type
		/// classification below uses.
		/// </summary>
		public Radio(XmlElement theElement, AlertsConfiguration alertsConfiguration) 
		{
			_alertsConfiguration = alertsConfiguration;
			initializeAlerts();
			LoadFromElement(theElement);
			{
				// Classifies the id by range, FGR2400 first. For example, 2500000 gives FGR2400
				// with prefix 3.0, 9200000 gives FGR900, and 8900000 gives HT900. An id in no
				// range, such as 1000000, keeps RADIO_TYPE_UNKNOWN and the 2.0 prefix from the
				// field initializer.
				if (id > SER_NUM_I_1_LOW && id < SER_NUM_I_1_HIGH) 
				{
					radioType = RADIO_TYPE_FGR2400;
					firmwarePrefix = 3.0;
				}
				else if ((id > SER_NUM_FGR_2_LOW && id < SER_NUM_FGR_2_HIGH) || (id > SER_NUM_FGR_1_LOW && id <= SER_NUM_FGR_1_HIGH))
				{
					radioType = RADIO_TYPE_FGR900;
					firmwarePrefix = 2.0;
				}
				else if (id > SER_NUM_HT_1_LOW && id < SER_NUM_HT_1_HIGH) 
				{
					radioType = RADIO_TYPE_HT900;
					firmwarePrefix = 2.0;
					// Must run before loadConfigList so that the poll list is built from the HT900
					// addresses.
					updateEepromToHTValues();
				}
			}
			if (debug) Console.WriteLine("{0} Created with Radio(element,alerts)", id);

			// Out noise and margin start at 0, with maximum 0 and minimum 100. This is the same
			// neutral state Update(F8) uses when the master noise it receives is 0 or -1, so those
			// ranges leave out missing readings.
			outNoise = outMargin = 0;
			outNoiseMax = outMarginMax = 0;
			outNoiseMin = outMarginMin = 100;

			// Runs after classification and any HT remapping, because both decide which addresses
			// go into the list and how many there are.
			loadConfigList();
		}

		/// <summary>
		/// Creates a radio known only by id and name. No packet data, history or response time
		/// beyond the construction time is set.
		/// </summary>
		public Radio(int id, string name, AlertsConfiguration alertsConfiguration) 
		{
			if (debug) Console.WriteLine("{0} Created with Radio(id,name,alerts)",id);

			this.id = id;
			_alertsConfiguration = alertsConfiguration;
			initializeAlerts();
			{
				if (id > SER_NUM_I_1_LOW && id < SER_NUM_I_1_HIGH) 
				{
					radioType = RADIO_TYPE_FGR2400;
					firmwarePrefix = 3.0;
				}
				else if ((id > SER_NUM_FGR_2_LOW && id < SER_NUM_FGR_2_HIGH) || (id > SER_NUM_FGR_1_LOW && id <= SER_NUM_FGR_1_HIGH))
				{
					radioType = RADIO_TYPE_FGR900;
					firmwarePrefix = 2.0;
				}
				else if (id > SER_NUM_HT_1_LOW && id < SER_NUM_HT_1_HIGH) 
				{
					radioType = RADIO_TYPE_HT900;
					firmwarePrefix = 2.0;
					updateEepromToHTValues();
				}
			}

			outNoise = outMargin = 0;
			outNoiseMax = outMarginMax = 0;
			outNoiseMin = outMarginMin = 100;

			loadConfigList();
			this.name = name;
		}

		/// <summary>
		/// Creates the master from an F0 packet and applies that packet at once, so firmware,
		/// noise, voltage and temperature are filled in and their ranges seeded. Unlike the slave
		/// constructors, it leaves outNoise and outMargin at their -1 initializers.
		/// </summary>
		public Radio(F0Packet packet, AlertsConfiguration alertsConfiguration) 
		{
			isMaster = true;
			name = "Master";
			id = packet.address;
			_alertsConfiguration = alertsConfiguration;
			initializeAlerts();
			{
				if (id > SER_NUM_I_1_LOW && id < SER_NUM_I_1_HIGH) 
				{
					radioType = RADIO_TYPE_FGR2400;
					firmwarePrefix = 3.0;
				}
				else if ((id > SER_NUM_FGR_2_LOW && id < SER_NUM_FGR_2_HIGH) || (id > SER_NUM_FGR_1_LOW && id <= SER_NUM_FGR_1_HIGH))
				{
					radioType = RADIO_TYPE_FGR900;
					firmwarePrefix = 2.0;
				}
				else if (id > SER_NUM_HT_1_LOW && id < SER_NUM_HT_1_HIGH) 
				{
					radioType = RADIO_TYPE_HT900;
					firmwarePrefix = 2.0;
					updateEepromToHTValues();
				}
			}

			loadConfigList();
			// Update runs last, after loadConfigList, so the radio is fully set up before the
			// first readings are recorded.
			Update(packet);

		}

		/// <summary>
		/// A radio built from an F8 packet is a slave. Update counts this packet as one poll
		/// received, so a new slave starts with totalPollsReceived at 1.
		/// </summary>
		public Radio(F8Packet packet, AlertsConfiguration alertsConfiguration) 
		{
			// The debug trace uses packet.address because id has not been assigned yet at this
			// point.
			if (debug) Console.WriteLine("{0} Created with Radio(F8,alerts)", packet.address);

			isMaster = false;
			id = packet.address;
			_alertsConfiguration = alertsConfiguration;
			initializeAlerts();
			{
				if (id > SER_NUM_I_1_LOW && id < SER_NUM_I_1_HIGH) 
				{
					radioType = RADIO_TYPE_FGR2400;
					firmwarePrefix = 3.0;
				}
				else if ((id > SER_NUM_FGR_2_LOW && id < SER_NUM_FGR_2_HIGH) || (id > SER_NUM_FGR_1_LOW && id <= SER_NUM_FGR_1_HIGH))
				{
					radioType = RADIO_TYPE_FGR900;
					firmwarePrefix = 2.0;
				}
				else if (id > SER_NUM_HT_1_LOW && id < SER_NUM_HT_1_HIGH) 
				{
					radioType = RADIO_TYPE_HT900;
					firmwarePrefix = 2.0;
					updateEepromToHTValues();
				}
			}

			// The empty name is set before Update, so the log snapshot and any alert built from
			// this first packet carry it.
			name = "";
			loadConfigList();
			// Passes 0 for outNoise. This makes the first-time branch of Update(F8) leave the out
			// noise and margin ranges in their neutral state of maximum 0 and minimum 100.
			Update(packet, 0);
		}

		/// <summary>
		/// Creates a slave from an F5 packet, which carries only a byte count. The bytes are
		/// counted directly, Update is not called, the radio is not marked as heard from, and
		/// lastResponse keeps the construction time.
		/// </summary>
		public Radio(F5Packet packet, AlertsConfiguration alertsConfiguration) 
		{
			if (debug) Console.WriteLine("{0} Created with Radio(F5,alerts)", packet.address);

			isMaster = false;
			id = packet.address;
			_alertsConfiguration = alertsConfiguration;
			initializeAlerts();
			{
				if (id > SER_NUM_I_1_LOW && id < SER_NUM_I_1_HIGH) 
				{
					radioType = RADIO_TYPE_FGR2400;
					firmwarePrefix = 3.0;
				}
				else if ((id > SER_NUM_FGR_2_LOW && id < SER_NUM_FGR_2_HIGH) || (id > SER_NUM_FGR_1_LOW && id <= SER_NUM_FGR_1_HIGH))
				{
					radioType = RADIO_TYPE_FGR900;
					firmwarePrefix = 2.0;
				}
				else if (id > SER_NUM_HT_1_LOW && id < SER_NUM_HT_1_HIGH) 
				{
					radioType = RADIO_TYPE_HT900;
					firmwarePrefix = 2.0;
					updateEepromToHTValues();
				}
			}

			totalBytesOut += packet.bytesSent;

			outNoise = outMargin = 0;
			outNoiseMax = outMarginMax = 0;
			outNoiseMin = outMarginMin = 100;

			loadConfigList();
		}

		/// <summary>
		/// These four wrappers pass this object and their arguments to XmlIOHelper and return its
		/// result. The zip flag and password are passed straight through.
		/// </summary>
		public string SaveToString()
		{
			return XmlIOHelper.SaveToString(this);
		}

		public void SaveToFile(string filename,bool zip, string zipPassword)
		{
			XmlIOHelper.SaveToFile(this, filename,zip,zipPassword);
		}

		public bool LoadFromString(string theXML)
		{
			return XmlIOHelper.LoadFromString(this, theXML);
		}

		public bool LoadFromFile(string filename,bool zip, string zipPassword)
		{
			return XmlIOHelper.LoadFromFile(this, filename,zip,zipPassword);
		}

		/// <summary>
		/// Writes a Radio element with ID and Name, the modem mode as OpMode when known, one
		/// Repeater child per row of repeaterData, and every per-radio alert flag. Readings,
		/// history and all other configTable entries are not saved.
		/// </summary>
		public System.Xml.XmlElement SaveToElement(System.Xml.XmlDocument theDoc)
		{
			// Create the <Radio ID="" Name="" />

			XmlElement RadioElement = theDoc.CreateElement("Radio");
			RadioElement.SetAttribute("ID", id.ToString());
			RadioElement.SetAttribute("Name", name);

			// Add the operation mode so we know if we were a master or slave in this network
			
			if (configTable.Contains(MODEM_MODE))
			{
				int opMode = (int)configTable[MODEM_MODE];
				RadioElement.SetAttribute("OpMode", opMode.ToString());
			}
			
			// Rows are read for every index below numRepeaters, so repeaterData must hold at least
			// that many rows.
			if (numRepeaters > 0)
			{
				for (int i = 0; i < numRepeaters; i++)
				{
					XmlElement repeater = theDoc.CreateElement("Repeater");
					repeater.SetAttribute("ID", repeaterData[i, 0].ToString());
					repeater.SetAttribute("Signal", repeaterData[i, 1].ToString());
					repeater.SetAttribute("TripTime", repeaterData[i, 2].ToString());
					RadioElement.AppendChild(repeater);
				}
			}

			// Booleans are written with bool.ToString, which gives "True" or "False".
			// LoadFromElement reads the same attribute names back into the same fields.
			RadioElement.SetAttribute("AllAlerts", _allAlertsEnabled.ToString());
			RadioElement.SetAttribute("SignalAlert", inSignalAlertEnabled.ToString());
			RadioElement.SetAttribute("NoiseAlert", inNoiseAlertEnabled.ToString());
			RadioElement.SetAttribute("MarginAlert", inMarginAlertEnabled.ToString());
			RadioElement.SetAttribute("VoltageAlert", voltageAlertEnabled.ToString());
			RadioElement.SetAttribute("DecodeAlert", decodeAlertEnabled.ToString());
			RadioElement.SetAttribute("VSWRAlert", vswrAlertEnabled.ToString());
			RadioElement.SetAttribute("ResponseAlert", responseAlertEnabled.ToString());

			return RadioElement;
		}

		/// <summary>
		/// Reads the attributes that SaveToElement writes. Any exception makes it return false,
		/// keeping whatever fields were already read. On success the radio is marked as heard from,
		/// so Active turns true.
		/// </summary>
		public bool LoadFromElement(XmlElement theElement)
		{
			try
			{
				// get the attributes from the <Radio>

				XmlIOHelper.GetAttributeValue(theElement, "ID", ref id);
				XmlIOHelper.GetAttributeValue(theElement, "Name", ref name);

				// OpMode defaults to -1, so an element without it leaves MODEM_MODE out of
				// configTable. Role and OperationMode then keep reporting no value.
				int opMode = -1;
				XmlIOHelper.GetAttributeValue(theElement, "OpMode", ref opMode);
				if (opMode != -1)
				{
					configTable[MODEM_MODE] = opMode;
				}

				// Get the <Repeater>'s

				XmlNodeList nodeList = theElement.GetElementsByTagName("Repeater");
				// GetElementsByTagName matches Repeater elements at any depth. numRepeaters
				// becomes their count, 0 when there are none, and repeaterData is reallocated to
				// that size.
				if (nodeList != null)
				{
					numRepeaters = nodeList.Count;
					repeaterData = new int[numRepeaters,3];
					for (int i = 0; i < numRepeaters; i++)
					{
						XmlElement repeaterChild = (XmlElement)nodeList[i];
						// Gets the repeater's attributes
						XmlIOHelper.GetAttributeValue(repeaterChild, "ID", ref repeaterData[i, 0]);
						XmlIOHelper.GetAttributeValue(repeaterChild, "Signal", ref repeaterData[i, 1]);
						XmlIOHelper.GetAttributeValue(repeaterChild, "TripTime", ref repeaterData[i, 2]);
					}
				}

				XmlIOHelper.GetAttributeValue(theElement, "AllAlerts", ref _allAlertsEnabled);
				XmlIOHelper.GetAttributeValue(theElement, "SignalAlert", ref inSignalAlertEnabled);
				XmlIOHelper.GetAttributeValue(theElement, "NoiseAlert", ref inNoiseAlertEnabled);
				XmlIOHelper.GetAttributeValue(theElement, "MarginAlert", ref inMarginAlertEnabled);
				XmlIOHelper.GetAttributeValue(theElement, "VoltageAlert", ref voltageAlertEnabled);
				XmlIOHelper.GetAttributeValue(theElement, "DecodeAlert", ref decodeAlertEnabled);
				XmlIOHelper.GetAttributeValue(theElement, "VSWRAlert", ref vswrAlertEnabled);
				XmlIOHelper.GetAttributeValue(theElement, "ResponseAlert", ref responseAlertEnabled);

				_heardFrom = true;

				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Applies a master status packet. It refreshes lastResponse, adds to totalBytesOut, stores
		/// temperature, voltage, noise and firmware, and updates the noise, voltage and temperature
		/// ranges and their alerts. Signal, margin and decode values are not in this packet and are
		/// left untouched.
		/// </summary>
		public void Update(F0Packet packet) 
		{
			_heardFrom = true;
			lastResponse = System.DateTime.Now;
			totalBytesOut += packet.bytesSent;
			temperature = packet.tempC;
			// For example, a packet voltage of 13.0 is stored as 13.6.
			voltage = packet.voltage + 0.6;
			inNoise = packet.noise;
			// Firmware is the prefix plus the raw value over 100. Raw 15 with prefix 2.0 gives
			// 2.15, which FirmwareString shows as "2.15".
			firmwareVersion = firmwarePrefix + (packet.firmwareVersion) / 100.0;

			System.DateTime now;

			// Perform the diag history logging at the normal rate

			now = System.DateTime.Now;
			// History is throttled here to one point per 1000 ms, measured from the last
			// diagHistoryAdd made by either update path. The log snapshot is refreshed only on
			// those ticks. Signal, margin and decode are written as 0 in both.
			TimeSpan diff = now.Subtract(_lastHistoryLogged);
			if (diff.TotalMilliseconds >= 1000) 
			{
                diagHistoryAdd(new GraphData(System.DateTime.Now, 0, inNoise, 0, vswr));
				_lastLogData = new DiagLogData(id,name,0, inNoise, 0, voltage, temperature, 0);
			}

			// Check the minimum and maximum values

			if (_firstTime) 
			{
				// On the first F0 or F8 update, the ranges start at the current value. Every range
				// timestamp is set to now, including the signal, margin and decode timestamps this
				// packet does not carry.
				_firstTime = false;
				inNoiseMax = inNoiseMin = inNoise;
				tempMax = tempMin = temperature;
				voltageMax = voltageMin = voltage;
				inMarginMinTime = inMarginMaxTime = inNoiseMinTime = inNoiseMaxTime = inSignalMinTime = inSignalMaxTime =  now = System.DateTime.Now;
				outMarginMinTime = outMarginMaxTime = outNoiseMinTime = outNoiseMaxTime = outSignalMinTime = outSignalMaxTime = now = System.DateTime.Now;
				decodeSuccessMinTime = decodeSuccessMaxTime = tempMinTime = tempMaxTime = voltageMinTime = voltageMaxTime = now = System.DateTime.Now;
			} 
			
			// Ties count, so a repeated extreme moves its timestamp to this response.
			if (inNoise >= inNoiseMax) 
			{
				inNoiseMax = inNoise;
				inNoiseMaxTime = lastResponse;
			} 
			if (inNoise <= inNoiseMin) 
			{
				inNoiseMin = inNoise;
				inNoiseMinTime = lastResponse;
			}
			
			DiagAlertLogEntry newInNoiseAlert;
			// Fires when the noise rises strictly above InNoiseMaxAlertLevel and every switch
			// agrees: the global switch, the configured switch for the kind, this radio's flag for
			// the kind, and its all-alerts flag. Once inNoiseAlertTriggered is set, later packets
			// log nothing more until it is cleared.
			if (inNoise > _alertsConfiguration.InNoiseMaxAlertLevel
				&& !inNoiseAlertTriggered
				&& _alertsConfiguration.AlertsGloballyEnabled
				&& _alertsConfiguration.InNoiseAlertEnabled
				&& inNoiseAlertEnabled
				&& _allAlertsEnabled) 
			{
				newInNoiseAlert = new DiagAlertLogEntry(id, name, "NOISE at " + inNoise + " rose above alert level.", DiagAlertLogEntry.ALERT_NOISE);
				// alertLogAdd appends the entry to both queues, and _lastInNoiseAlert keeps it for
				// LastInNoiseAlert.
				alertLogAdd(newInNoiseAlert);
				_lastInNoiseAlert = newInNoiseAlert;
				inNoiseAlertTriggered = true;
			}

			if (voltage >= voltageMax) 
			{
				voltageMax = voltage;
				voltageMaxTime = lastResponse;
			}
			if (voltage <= voltageMin)
			{
				voltageMin = voltage;
				voltageMinTime = lastResponse;
			}
			
			DiagAlertLogEntry newVoltageAlert;
			// Compares against VoltageMinAlertLevel after the 0.6 has been added, so the threshold
			// applies to the stored value, not the packet value.
			if (voltage < _alertsConfiguration.VoltageMinAlertLevel 
				&& !voltageAlertTriggered
				&& _alertsConfiguration.AlertsGloballyEnabled
				&& _alertsConfiguration.VoltageAlertEnabled
				&& voltageAlertEnabled
				&& _allAlertsEnabled)
			{
				// The ".0" format prints one decimal, so 11.46 appears as "11.5", and a value
				// below 1 appears without a leading zero.
				newVoltageAlert = new DiagAlertLogEntry(id, name, "VOLTAGE (" + voltage.ToString(".0") + "V) fell below alert level.", DiagAlertLogEntry.ALERT_VOLTAGE);
				alertLogAdd(newVoltageAlert);
				_lastVoltageAlert = newVoltageAlert;
				voltageAlertTriggered = true;
			}

			if (temperature >= tempMax) 
			{
				tempMax = temperature;
				tempMaxTime = lastResponse;
			}
			if (temperature <= tempMin) 
			{
				tempMin = temperature;
				tempMinTime = lastResponse;
			}

			// Don't install the response alert check because only slaves need to send a response!
			// For the master, we just ignore things the slaves tell us...

		}

		/// <summary>
		/// Stores a single EEPROM reply in configTable, overwriting any earlier value at that
		/// address; this is how NextAddressToPoll learns that an address is known. A reply for
		/// VSWR_REFLECTED also updates vswr, its range and the VSWR alert.
		/// </summary>
		public void Update(F2Packet packet) 
		{
			_heardFrom = true;
			lastResponse = System.DateTime.Now;
			configTable[packet.eepromAddress] = packet.eepromValue;

			if (packet.eepromAddress == VSWR_REFLECTED)
			{
				vswr = packet.eepromValue;

				// The first VSWR reply only seeds the range. Its timestamps are not set, and the
				// alert is not checked until the next reply.
				if (_vswrFirstTime) 
				{
					vswrMax = vswrMin = vswr;
					_vswrFirstTime = false;
				} 
				else
				{
					if (vswr >= vswrMax) 
					{
						vswrMax = vswr;
						vswrMaxTime = lastResponse;
					} 
					if (vswr <= vswrMin) 
					{
						vswrMin = vswr;
						vswrMinTime = lastResponse;
					}
				
					DiagAlertLogEntry alertEntry;
					// Follows the same latch and switch rules as the other alerts. The threshold
					// is VswrMaxAlertLevel, crossed strictly upward.
					if (vswr > _alertsConfiguration.VswrMaxAlertLevel 
						&& !vswrAlertTriggered
						&& _alertsConfiguration.AlertsGloballyEnabled
						&& _alertsConfiguration.VswrAlertEnabled
						&& vswrAlertEnabled
						&& _allAlertsEnabled) 
					{
						alertEntry = new DiagAlertLogEntry(id, name, "VSWR (" + vswr + ") rose above alert level.", DiagAlertLogEntry.ALERT_VSWR);
						alertLogAdd(alertEntry);
						_lastVswrAlert = alertEntry;
						vswrAlertTriggered = true;
					}
				}
			}
		}

		/// <summary>
		/// Applies a slave status packet. The caller supplies outNoise; inside this method the bare
		/// name outNoise is that parameter, and this.outNoise is the field. Every call counts a
		/// poll, adds a history point and replaces the log snapshot. It then either seeds all
		/// ranges on the first update, or widens them and checks each alert.
		/// </summary>
		public void Update(F8Packet packet, int outNoise) 
		{
			_heardFrom = true;
			lastResponse = System.DateTime.Now;

			firmwareVersion = firmwarePrefix + (packet.firmwareVersion)/100.0;
			temperature = packet.tempC;
			voltage = packet.voltage + 0.6;
			inSignal = packet.signalIn;
			numRepeaters = packet.numRepeaters;
			inNoise = packet.noiseIn;
			numDisconnects = packet.numDisconnects;
			ctsState = packet.ctsStatus;
			rtsState = packet.rtsStatus;
			dtrState = packet.dtrStatus;
			vcoMonitor = packet.vcoMonitorValue;
			decodeSuccess = packet.decodeSuccess;
			// Stores roundTripTime unchanged. Distance and DistanceString read it, and both hide
			// it for HT900 radios.
			distance = packet.roundTripTime;
			repeaterData = packet.repeaterData;
			totalPollsReceived++;

			// With no repeaters, the signal at the master is taken as the outgoing signal.
			// Otherwise column 1 of the first repeater row is used, so repeaterData must have a
			// row whenever numRepeaters is nonzero.
			if (packet.numRepeaters == 0)
			{
				// No Repeaters
				outSignal = packet.signalAtMaster;
			}
			else
			{
				repeaterData = packet.repeaterData;
				outSignal = repeaterData[0, 1];
			}

			// No master code will be include here so it needs to be passed in
			this.outNoise = outNoise;

			// Margins are never received explicitly

			inMargin = inSignal - inNoise;

			// Add data to the diag history

			diagHistoryAdd(new GraphData(System.DateTime.Now, inSignal, inNoise, decodeSuccess, vswr));
			// Unlike Update(F0), this path is not throttled: every F8 update adds a history point.
			// The margin above is computed fresh each time, for example signal 80 and noise 30
			// give 50.
			_lastLogData = new DiagLogData(id, name, inSignal, inNoise, inMargin, voltage, temperature, decodeSuccess);

			// Each F8 packet also carries one EEPROM address and value, which is stored the same
			// way as an F2 reply and so also advances polling.
			configTable[packet.eepromAddress] = packet.eepromValue;

			// The first update seeds every range from this packet. The VSWR handling and all alert
			// checks are in the else branch only, so the first packet never raises an alert.
			if (_firstTime) 
			{
				_firstTime = false;
				inSignalMax = inSignalMin = inSignal;
				inNoiseMax = inNoiseMin = inNoise;
				outSignalMax = outSignalMin = outSignal;

				// If master noise is zero for some reason, just exclude it from the histograms...

				if (outNoise == 0 || outNoise == -1) 
				{
					// A master noise of 0 or -1 puts the out noise and margin ranges back in the
					// neutral state of maximum 0 and minimum 100.
					outNoise = outMargin = 0;
					outNoiseMax = outMarginMax = 0;
					outNoiseMin = outMarginMin = 100;
				}
				else 
				{
					// Otherwise both out-noise extremes start at this noise, and outMargin starts
					// at outSignal minus it, for example 70 - 25 = 45.
					outNoiseMax = outNoiseMin = outNoise;
					outMargin = outSignal - outNoise;
				}

				inMargin = inSignal - inNoise;
				inMarginMax = inMarginMin = inMargin;	
				tempMax = tempMin = temperature;
				voltageMax = voltageMin = voltage;
				decodeSuccessMax = decodeSuccessMin = decodeSuccess;
				inSignalMaxTime = inSignalMinTime = inNoiseMaxTime = inNoiseMinTime = inMarginMaxTime = inMarginMinTime = System.DateTime.Now;
				outSignalMaxTime = outSignalMinTime = outNoiseMaxTime = outNoiseMinTime = outMarginMaxTime = outMarginMinTime = System.DateTime.Now;
				voltageMaxTime = voltageMinTime = tempMaxTime = tempMinTime = decodeSuccessMaxTime = decodeSuccessMinTime = System.DateTime.Now;
			} 
			else
			{
				// outMargin is recomputed only when the stored master noise is nonzero. A zero
				// keeps the previous margin.
				if (this.outNoise != 0) 
				{
					outMargin = outSignal - this.outNoise;
				}
			
				// Repeats the VSWR handling of Update(F2), since an F8 packet can carry the
				// VSWR_REFLECTED reply.
				if (packet.eepromAddress == VSWR_REFLECTED)
				{
					vswr = packet.eepromValue;

					if (_vswrFirstTime) 
					{
						vswrMax = vswrMin = vswr;
						_vswrFirstTime = false;
					} 
					else
					{
						if (vswr >= vswrMax) 
						{
							vswrMax = vswr;
							vswrMaxTime = lastResponse;
						} 
						if (vswr <= vswrMin) 
						{
							vswrMin = vswr;
							vswrMinTime = lastResponse;
						}
				
						DiagAlertLogEntry alertEntry;
						if (vswr > _alertsConfiguration.VswrMaxAlertLevel 
							&& !vswrAlertTriggered
							&& _alertsConfiguration.AlertsGloballyEnabled
							&& _alertsConfiguration.VswrAlertEnabled
							&& vswrAlertEnabled
							&& _allAlertsEnabled) 
						{
							alertEntry = new DiagAlertLogEntry(id, name, "VSWR (" + vswr + ") rose above alert level.", DiagAlertLogEntry.ALERT_VSWR);
							alertLogAdd(alertEntry);
							_lastVswrAlert = alertEntry;
							vswrAlertTriggered = true;
						}
					}
				}

				if (inSignal >= inSignalMax) 
				{
					inSignalMax = inSignal;
					inSignalMaxTime = lastResponse;
				}
				if (inSignal <= inSignalMin) 
				{
					inSignalMin = inSignal;
					inSignalMinTime = lastResponse;
				}
			
				DiagAlertLogEntry newInSignalAlert;
				// Signal and margin alerts fire when the value falls strictly below its minimum
				// level; noise and VSWR alerts fire when it rises above its maximum. Each is gated
				// and latched like the F0 checks.
				if (inSignal < _alertsConfiguration.InSignalMinAlertLevel 
					&& !inSignalAlertTriggered 
					&& _alertsConfiguration.AlertsGloballyEnabled
					&& _alertsConfiguration.InSignalAlertEnabled
					&& inSignalAlertEnabled
					&& _allAlertsEnabled) 
				{
					newInSignalAlert = new DiagAlertLogEntry(id, name, "SIGNAL (" + inSignal + ") fell below alert level.", DiagAlertLogEntry.ALERT_SIGNAL);
					alertLogAdd(newInSignalAlert);
					_lastInSignalAlert = newInSignalAlert;
					inSignalAlertTriggered = true;
				}

				if (inNoise >= inNoiseMax) 
				{
					inNoiseMax = inNoise;
					inNoiseMaxTime = lastResponse;
				} 
				if (inNoise <= inNoiseMin) 
				{
					inNoiseMin = inNoise;
					inNoiseMinTime = lastResponse;
				}



				DiagAlertLogEntry newInNoiseAlert;
				if (inNoise > _alertsConfiguration.InNoiseMaxAlertLevel 
					&& !inNoiseAlertTriggered
					&& _alertsConfiguration.AlertsGloballyEnabled
					&& _alertsConfiguration.InNoiseAlertEnabled
					&& inNoiseAlertEnabled
					&& _allAlertsEnabled) 
				{
					newInNoiseAlert = new DiagAlertLogEntry(id, name, "NOISE (" + inNoise + ") rose above alert level.", DiagAlertLogEntry.ALERT_NOISE);
					alertLogAdd(newInNoiseAlert);
					_lastInNoiseAlert = newInNoiseAlert;
					inNoiseAlertTriggered = true;
				}
			
				if (inMargin >= inMarginMax) 
				{
					inMarginMax = inMargin;
					inMarginMaxTime = lastResponse;
				}
				if (inMargin <= inMarginMin) 
				{
					inMarginMin = inMargin;
					inMarginMinTime = lastResponse;
				}
			
				DiagAlertLogEntry newInMarginAlert;
				if (inMargin < _alertsConfiguration.InMarginMinAlertLevel
					&& !inMarginAlertTriggered
					&& _alertsConfiguration.AlertsGloballyEnabled
					&& _alertsConfiguration.InMarginAlertEnabled
					&& inMarginAlertEnabled
					&& _allAlertsEnabled) 
				{
					newInMarginAlert = new DiagAlertLogEntry(id, name, "MARGIN (" + inMargin + ") fell below alert level.", DiagAlertLogEntry.ALERT_MARGIN);
					alertLogAdd(newInMarginAlert);
					_lastInMarginAlert = newInMarginAlert;
					inMarginAlertTriggered = true;
				}

				if (outSignal >= outSignalMax) 
				{
					outSignalMax = outSignal;
					outSignalMaxTime = lastResponse;
				} 
				if (outSignal <= outSignalMin) 
				{
					outSignalMin = outSignal;
					outSignalMinTime = lastResponse;
				}

				// The out noise and margin ranges skip updates while the master noise is 0 or -1,
				// so a missing master reading does not pull the minimum down.
				if (this.outNoise != 0 && this.outNoise != -1) 
				{
					if (this.outNoise >= outNoiseMax) 
					{
						outNoiseMax = this.outNoise;
						outNoiseMaxTime = lastResponse;
					} 
					if (this.outNoise <= outNoiseMin) 
					{
						outNoiseMin = this.outNoise;
						outNoiseMinTime = lastResponse;
					}
					if (outMargin >= outMarginMax) 
					{
						outMarginMax = outMargin;
						outMarginMaxTime = lastResponse;
					}
					if (outMargin <= outMarginMin) 
					{
						outMarginMin = outMargin;
						outMarginMinTime = lastResponse;
					}
				}

				if (voltage >= voltageMax) 
				{
					voltageMax = voltage;
					voltageMaxTime = lastResponse;
				}
				if (voltage <= voltageMin)
				{
					voltageMin = voltage;
					voltageMinTime = lastResponse;
				}
			
				DiagAlertLogEntry newVoltageAlert;
				if (voltage < _alertsConfiguration.VoltageMinAlertLevel 
					&& !voltageAlertTriggered
					&& _alertsConfiguration.AlertsGloballyEnabled
					&& _alertsConfiguration.VoltageAlertEnabled
					&& voltageAlertEnabled
					&& _allAlertsEnabled)
				{
					newVoltageAlert = new DiagAlertLogEntry(id, name, "VOLTAGE (" + voltage.ToString(".0") + "V) fell below alert level.", DiagAlertLogEntry.ALERT_VOLTAGE);
					alertLogAdd(newVoltageAlert);
					_lastVoltageAlert = newVoltageAlert;
					voltageAlertTriggered = true;
				}

				if (temperature >= tempMax) 
				{
					tempMax = temperature;
					tempMaxTime = lastResponse;
				}
				if (temperature <= tempMin) 
				{
					tempMin = temperature;
					tempMinTime = lastResponse;
				}

				if (decodeSuccess >= decodeSuccessMax) 
				{
					decodeSuccessMax = decodeSuccess;
					decodeSuccessMaxTime = lastResponse;
				}
				if (decodeSuccess <= decodeSuccessMin) 
				{
					decodeSuccessMin = decodeSuccess;
					decodeSuccessMinTime = lastResponse;
				}
			
				DiagAlertLogEntry decodeAlertEntry;
				// For example, with a DecodeMinAlertLevel of 90, a packet reporting 85 logs
				// "DECODE (85%) fell below alert level." once, and later low packets add nothing
				// until the flag is cleared.
				if (decodeSuccess < _alertsConfiguration.DecodeMinAlertLevel
					&& !decodeAlertTriggered
					&& _alertsConfiguration.AlertsGloballyEnabled
					&& _alertsConfiguration.DecodeAlertEnabled
					&& decodeAlertEnabled
					&& _allAlertsEnabled) 
				{
					decodeAlertEntry = new DiagAlertLogEntry(id, name, "DECODE (" + decodeSuccess + "%) fell below alert level.", DiagAlertLogEntry.ALERT_DECODE);
					alertLogAdd(decodeAlertEntry);
					_lastDecodeAlert = decodeAlertEntry;
					decodeAlertTriggered = true;
				}
			}

		}

		/// <summary>
		/// Only counts bytes and marks the radio as heard from. lastResponse is not refreshed, so
		/// F5 traffic alone does not hold off the response alert.
		/// </summary>
		public void Update(F5Packet packet)
		{
			_heardFrom = true;
			totalBytesOut += packet.bytesSent;
		}

		#endregion

		#region HT Specific Configuration

		// Updates all of the eeprom locations that are not the same in FGR2400 and FGR2400 HT
		void updateEepromToHTValues() 
		{
			// Each moved address keeps its low byte and its 0x4 prefix becomes 0x8, for example
			// 0x409 becomes 0x809. Const addresses and the instance fields not listed here keep
			// their values.
			SERIAL_INTERFACE = 0x809;
			TURN_ON_DELAY = 0x820;
			TURN_OFF_DELAY = 0x80F;
			CALIBRATION_CONST = 0x80E;
			FLOW_CONTROL = 0x80C;
			HIGH_NOISE = 0x80D;
			MCU_SPEED = 0x80B;
			REMOTE_LED = 0x81A;
			FREQ_ZONES_LOW = 0x83F;
			FREQ_ZONES_HIGH = 0x83E;
			ETHERNET_MODE = 0x814;
			ETHERNET_FULL_DUPLEX = 0x815;
			SLAVE_IP_STACK = 0x816;
			SLAVE_UDP_MODE = 0x817;
			UDP_PORT_1_HIGH = 0x81C;
			UDP_PORT_1_LOW = 0x81D;
			IP_ADDRESS_2_0 = 0x847;
			IP_ADDRESS_2_1 = 0x848;
			IP_ADDRESS_2_2 = 0x849;
			IP_ADDRESS_2_3 = 0x84A;
			UDP_PORT_2_HIGH = 0x84B;
			UDP_PORT_2_LOW = 0x84C;
			MAC_FILTER = 0x84D;
			SETUP_PORT = 0x80A;
			LOCAL_ACCESS = 0x84E;
		}
		#endregion

		#region Polling Info

		/// <summary>
		/// Rebuilds the poll list from scratch in a fixed order: modem and serial settings, then
		/// RF, network, IP and name addresses. That is 84 entries, or 86 for HT900, which adds
		/// DISTANCE_DELAY and ENCRYPTION. It reads the instance address fields, so it must run
		/// after updateEepromToHTValues.
		/// </summary>
		void loadConfigList() 
		{
			configList.Clear();

			configList.Add(MODEM_MODE);
			configList.Add(BAUD_RATE_LOW);
			configList.Add(BAUD_RATE_HIGH);
			configList.Add(RS232_MODE);
			configList.Add(SERIAL_INTERFACE);
			configList.Add(MODBUS_RTU);
			configList.Add(TURN_ON_DELAY);
			configList.Add(TURN_OFF_DELAY);
			configList.Add(RETRY_TIMEOUT);
			configList.Add(FREQUENCY_KEY);
			configList.Add(MAX_PACKET_SIZE);
			configList.Add(RF_DATA_RATE);
			configList.Add(MIN_PACKET_SIZE);
			configList.Add(XMIT_RATE);
			configList.Add(XMIT_POWER);
			configList.Add(CALIBRATION_CONST);
			configList.Add(RTS_CTS_CONTROL);
			configList.Add(HOP_TABLE_SIZE);
			configList.Add(HOP_TABLE_OFFSET);
			configList.Add(NUMBER_REPEATERS);
			configList.Add(MASTER_PACKET_REPEAT);
			configList.Add(MAX_SLAVE_RETRY);
			configList.Add(RETRY_ODDS);
			configList.Add(DTR_CONNECT);
			configList.Add(REPEATER_FREQ);
			configList.Add(LOW_POWER_MODE);
			configList.Add(PPS_ENABLE);
			configList.Add(SLAVE_REPEATER);
			configList.Add(MULTIMASTER_SYNC);
			configList.Add(NETWORK_ID_HIGH);
			configList.Add(NETWORK_ID_LOW);
			configList.Add(SUBNET_ID);
			configList.Add(RADIO_ID_HIGH);
			configList.Add(RADIO_ID_LOW);
			configList.Add(FREQUENCY_TABLE);
			configList.Add(DIAGNOSTICS);
			configList.Add(RADIO_ID_SUPER);
			configList.Add(FLOW_CONTROL);
			configList.Add(HIGH_NOISE);
			configList.Add(MCU_SPEED);
			configList.Add(REMOTE_LED);
			configList.Add(FREQ_ZONES_LOW);
			configList.Add(FREQ_ZONES_HIGH);
			configList.Add(IP_ADDRESS_1_0);
			configList.Add(IP_ADDRESS_1_1);
			configList.Add(IP_ADDRESS_1_2);
			configList.Add(IP_ADDRESS_1_3);
			configList.Add(ETHERNET_MODE);
			configList.Add(ETHERNET_FULL_DUPLEX);
			configList.Add(SLAVE_IP_STACK);
			configList.Add(SLAVE_UDP_MODE);
			configList.Add(UDP_PORT_1_HIGH);
			configList.Add(UDP_PORT_1_LOW);
			configList.Add(IP_ADDRESS_2_0);
			configList.Add(IP_ADDRESS_2_1);
			configList.Add(IP_ADDRESS_2_2);
			configList.Add(IP_ADDRESS_2_3);
			configList.Add(UDP_PORT_2_HIGH);
			configList.Add(UDP_PORT_2_LOW);
			configList.Add(MAC_FILTER);
			configList.Add(SETUP_PORT);
			configList.Add(SLAVE_SECURITY);
			configList.Add(LOCAL_ACCESS);
			configList.Add(BREAK_TO_SETUP);
			configList.Add(RADIO_NAME_0);
			configList.Add(RADIO_NAME_1);
			configList.Add(RADIO_NAME_2);
			configList.Add(RADIO_NAME_3);
			configList.Add(RADIO_NAME_4);
			configList.Add(RADIO_NAME_5);
			configList.Add(RADIO_NAME_6);
			configList.Add(RADIO_NAME_7);
			configList.Add(RADIO_NAME_8);
			configList.Add(RADIO_NAME_9);
			configList.Add(RADIO_NAME_10);
			configList.Add(RADIO_NAME_11);
			configList.Add(RADIO_NAME_12);
			configList.Add(RADIO_NAME_13);
			configList.Add(RADIO_NAME_14);
			configList.Add(RADIO_NAME_15);
			configList.Add(RADIO_NAME_16);
			configList.Add(RADIO_NAME_17);
			configList.Add(RADIO_NAME_18);
			configList.Add(RADIO_NAME_19);

			if (radioType == RADIO_TYPE_HT900) 
			{
				configList.Add(DISTANCE_DELAY);
				configList.Add(ENCRYPTION);
			}

			// NextAddressToPoll bounds every index with this count. It is captured here only, so
			// any change to configList has to go through this method to keep the two in step.
			pollCountTotal = configList.Count;
		}

		#endregion

		#region logging Info

		/// <summary>
		/// Read-once. It returns the latest snapshot and clears it, so a second read before the
		/// next update returns null, and each snapshot is handed out at most once.
		/// </summary>
		public DiagLogData LastLogData
		{
			get 
			{
				DiagLogData retVal = _lastLogData;
				_lastLogData = null;
				return retVal;
			}
		}

		// Appends the alert to the end of both alertlogs and ensures there are no more than MAX_ALERT_LOG_ENTRIES in either
		protected void alertLogAdd(DiagAlertLogEntry entry)
		{
			// Both queues get the same entry. alertLog feeds Alerts and keeps its items across
			// reads; lastAlertLog feeds LastAlerts, which drains it. With a cap of 25, the 26th
			// entry pushes out the oldest one.
			alertLog.Enqueue(entry);
			lastAlertLog.Enqueue(entry);
			
			// Set up a FIFO queue here
			if (alertLog.Count > MAX_ALERT_LOG_ENTRIES)
			{
				alertLog.Dequeue();
			}

			// Set up a FIFO queue here
			if (lastAlertLog.Count > MAX_ALERT_LOG_ENTRIES)
			{
				lastAlertLog.Dequeue();
			}
		}

		/// <summary>
		/// Returns a snapshot array of alertLog, oldest first, or null rather than an empty array
		/// when the log is empty. The log itself is unchanged.
		/// </summary>
		public DiagAlertLogEntry[] Alerts
		{
			get 
			{
				if (alertLog.Count > 0)
				{
					DiagAlertLogEntry[] retVal = new DiagAlertLogEntry[alertLog.Count];
					alertLog.CopyTo(retVal,0);
					return retVal;
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Returns the alerts added since the previous read, oldest first, and then empties
		/// lastAlertLog. Returns null when nothing is new.
		/// </summary>
		public DiagAlertLogEntry[] LastAlerts
		{
			get 
			{
				if (lastAlertLog.Count > 0)
				{
					DiagAlertLogEntry[] retVal = new DiagAlertLogEntry[lastAlertLog.Count];
					lastAlertLog.CopyTo(retVal,0);
					lastAlertLog.Clear();
					return retVal;
				}
				else
				{
					return null;
				}
			}
		}

		// Adds the most recently returned set of data to the history of diagnostics in the radio
		protected void diagHistoryAdd(GraphData point)
		{
			// Every point resets the one-second clock used by Update(F0), including points added
			// by Update(F8). The 2501st point pushes out the oldest one.
			diagDataHistory.Enqueue(point);
            _lastHistoryLogged = System.DateTime.Now;

			// Set up a FIFO queue here
			if (diagDataHistory.Count > MAX_HISTORY_LENGTH)
			{
				diagDataHistory.Dequeue();
			}
		}

		/// <summary>
		/// Copies the history, oldest first, into a new object array whose elements are the
		/// GraphData points.
		/// </summary>
		public object[] DiagDataHistory
		{
			get
			{
				return diagDataHistory.ToArray();
			}
		}

		public int NumHistoryPoints 
		{
			get 
			{
				return diagDataHistory.Count;
			}
		}
		#endregion

		#region Informational Key Info

		/// <summary>
		/// Counts the distinct EEPROM addresses that have a stored value. This includes
		/// VSWR_REFLECTED and any address outside configList that an F2 or F8 packet reported.
		/// </summary>
		public int NumEEPROMReturned
		{
			get
			{
				return configTable.Count;
			}
		}

		// Returns just the raw address.  This should be used for updating/removing/hashing purposes
		// only.  For display purposes use AddressString().
		public int Address() 
		{
			return id;
		}

		// Does the appropriate formatting of the Address so that it can be displayed
		public string AddressString() 
		{
			// Inserts a dash after the third digit, so 8950123 becomes "895-0123". An id with
			// fewer than three digits makes Insert throw ArgumentOutOfRangeException.
			string retVal = id.ToString();
			return retVal.Insert(3,"-");
		}

		// Sets all alerts in the diagnostics
		public void EnableAlerts()
		{
			// Sets only the seven per-kind flags. _allAlertsEnabled and the triggered flags are
			// left as they are, so an alert that has already latched stays silent.
			responseAlertEnabled = true;
			inSignalAlertEnabled = true;
			inNoiseAlertEnabled = true;
			inMarginAlertEnabled = true;
			decodeAlertEnabled = true;
			voltageAlertEnabled = true;
			vswrAlertEnabled = true;
		}

		// Clears all alerts in the diagnostics
		public void DisableAlerts()
		{
			// Stops new alerts of each kind, but leaves any triggered flags, last entries and log
			// contents in place.
			responseAlertEnabled = false;
			inSignalAlertEnabled = false;
			inNoiseAlertEnabled = false;
			inMarginAlertEnabled = false;
			decodeAlertEnabled = false;
			voltageAlertEnabled = false;
			vswrAlertEnabled = false;
		}

		/// <summary>
		/// Returns the next EEPROM address to request and advances the poll state, so every read is
		/// a step. Calls alternate: one returns VSWR_REFLECTED, the next a configList address.
		/// Before _pollEnd, pollCount skips addresses already in configTable and then stays on the
		/// first unknown one, so that address is requested on every config turn until a reply
		/// stores it. For a list A, B, C with A known, the calls return VSWR, B, VSWR, B, and so
		/// on.
		/// </summary>
		public int NextAddressToPoll 
		{
			get 
			{
				// This is where we update the main polling loop
				while (pollCount < pollCountTotal-1 && !_pollEnd && configTable.Contains(configList[pollCount])) 
				{
					// The loop stops one short of the last index, so configList[pollCount] stays
					// in range. The last entry is handled by the check below.
					pollCount++;
				}
			
				// Hit the end of the configList, but still in _pollEnd mode, so we need to clear the _pollEnd mode...
				// This takes care of the case where the loop falls through because it doesn't do anything here.
				if (pollCount == pollCountTotal-1 && !_pollEnd && configTable.Contains(configList[pollCount])) 
				{
					// Once even the last address is known, polling switches to _pollEnd mode at
					// index 0. From then on, each config turn requests the next address in order
					// and wraps at the end, refreshing values already held.
					pollCount = 0;
					_pollEnd = true;
				}

				if (_pollToggle)
				{
					// The address is read before pollCount advances, so in _pollEnd mode each
					// entry is returned once per pass.
					_lastPolledAddress = (int)configList[pollCount];
					_pollToggle = false;
					if (_pollEnd)
					{
						// _pollEnd means we requested an item we already know, so that means we show that 
						// we know we have it, and move onto the next one (hence incrementing
						// the pollCount here.
						pollCount++;

						if (pollCount == pollCountTotal)
						{
							// We hit the end of the configList
							pollCount = 0;
						}
					}
				}
				else
				{
					// On these turns pollCount is left unchanged, so the config address chosen
					// next time does not depend on the VSWR request.
					_lastPolledAddress = VSWR_REFLECTED;
					_pollToggle = true;
				}

				return _lastPolledAddress;
			}
		}

		/// <summary>
		/// Returns what the last NextAddressToPoll read produced, without advancing the poll state.
		/// </summary>
		public int LastPolledAddress 
		{
			get 
			{
				return _lastPolledAddress;
			}
		}

		public bool IsMaster 
		{
			get 
			{
				return isMaster;
			}
		}

		// Returns the actual numeric Address
		public int ID 
		{
			get 
			{
				return id;
			}
		}

		// Returns a formatted string of the address
		public string IDString 
		{
			get 
			{
				// Same formatting and same short-id behavior as AddressString.
				string retVal = id.ToString();
				return retVal.Insert(3,"-");
			}
		}

		public int RadioType 
		{
			get 
			{
				return radioType;
			}
		}

		// Returns the text name of the radio (blank for slaves)
		public string Name 
		{
			// The setter changes only the stored name. Alert entries already created keep the
			// string they were given.
			get 
			{
				return name;
			}
			set 
			{
				name = value;
			}
		}

		/// <summary>
		/// Counts Update(F8) calls only, including the one made by the F8 constructor. Master and
		/// F5 traffic are not counted.
		/// </summary>
		public int TotalPollsReceived 
		{
			get 
			{
				return totalPollsReceived;
			}
		}

		public string TotalPollsReceivedString 
		{
			get 
			{
				return totalPollsReceived.ToString();
			}
		}

		public double Firmware 
		{
			get 
			{
				return firmwareVersion;
			}
		}

		public string FirmwareString 
		{
			get 
			{
				// -1 is the not-yet-received sentinel. Otherwise the value is shown with two
				// decimals, so 3.15 shows as "3.15" and 2.1 as "2.10".
				if (firmwareVersion == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}
				else 
				{
					return firmwareVersion.ToString(".00");
				}
			}
		}

		public int TotalBytesOut 
		{
			get 
			{
				return totalBytesOut;
			}
		}

		public string TotalBytesOutString 
		{
			get 
			{
				return totalBytesOut.ToString();
			}
		}

		public int[,] RepeaterData 
		{
			get 
			{
				return repeaterData;
			}
		}

		public System.DateTime LastResponse 
		{
			get 
			{
				return lastResponse;
			}
		}

		public string LastResponseString 
		{
			get 
			{
				// "G" is the current culture's general date with long time, so the text depends on
				// the machine's regional settings.
				return lastResponse.ToString("G");
			}
		}

		public bool ResponseAlertEnabled 
		{
			get 
			{
				return responseAlertEnabled;
			}
			set 
			{
				responseAlertEnabled = value;
			}
		}

		/// <summary>
		/// Setting false re-arms the response alert, so ProcessResponseAlert can log it again after
		/// further silence.
		/// </summary>
		public bool ResponseAlertTriggered 
		{
			get 
			{
				return responseAlertTriggered;
			}
			set 
			{
				responseAlertTriggered = value;
			}
		}

		public bool RTSState 
		{
			get 
			{
				return rtsState;
			}
		}

		public bool CTSState 
		{
			get 
			{
				return ctsState;
			}
		}

		public bool DTRState 
		{
			get 
			{
				return dtrState;
			}
		}

		#endregion

		#region Calculated/Configuration Information

		// Master, Slave, Repeater?
		// MASTER, SLAVE, SLAVE/REPEATER, REPEATER, Unknown
		public string Role 
		{
			// Derives a role from MODEM_MODE: 2 gives "MASTER", 3 gives "SLAVE", and 7 gives a
			// repeater role refined by SLAVE_REPEATER. There, 0 gives "SLAVE/REPEATER" and any
			// other value, or no value, gives "REPEATER". Other modes give "Unknown", and no mode
			// gives "--".
			get 
			{
				if (configTable.Contains(MODEM_MODE))
				{
					switch (OperationMode) 
					{
						case 2:
							return "MASTER";
						case 3:
							return "SLAVE";
						case 7:
							if (configTable.Contains(SLAVE_REPEATER))
							{
								if ((int)configTable[SLAVE_REPEATER] == 0) 
								{
									return "SLAVE/REPEATER";
								}
								else 
								{
									return "REPEATER";
								}
							}
							else
							{
								return "REPEATER";
							}
						default:
							return "Unknown";
					}
				}
				else
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		// Returns the distance of travel for a signal (measured in km)
		public double Distance 
		{
			get 
			{
				// HT900 radios report 0 here, and "--" from DistanceString, whatever the F8
				// packets supplied.
				if (radioType == RADIO_TYPE_HT900) 
				{
					return 0;
				}

				return distance;
			}
		}

		public string DistanceString 
		{
			get 
			{
				// For example, a stored 12345 displays as "12.3", and -1 means no F8 packet has
				// arrived yet.
				if (distance == -1 || radioType == RADIO_TYPE_HT900) 
				{
					return DEFAULT_NOVALUE_STRING;
				}
				else 
				{
					// Returns the travel distance in kilometers
					return (distance/1000.0).ToString(".0");
				}
			}
		}

		#endregion

		#region InSignal Info

		/// <summary>
		/// Raw signal from the last F8 packet, -1 before then. F0 packets never change it, so the
		/// master keeps -1.
		/// </summary>
		public int InSignal 
		{
			get 
			{
				return inSignal;
			}
		}

		public string InSignalString 
		{
			get 
			{
				// Only the exact sentinel -1 maps to "--". Any other value, including 0, is shown
				// as a number. The other reading strings below follow the same rule.
				if (inSignal == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}
				else 
				{
					return inSignal.ToString();
				}
			}
		}

		public int InSignalMax 
		{
			get 
			{
				return inSignalMax;
			}
		}

		public string InSignalMaxString 
		{
			get 
			{
				// Stays "--" until the first F8 update seeds the range from a real reading, even
				// if an F0 update came first.
				if (inSignalMax == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}
				else 
				{
					return inSignalMax.ToString();
				}
			}
		}

		public int InSignalMin 
		{
			get 
			{
				return inSignalMin;
			}
		}

		public string InSignalMinString 
		{
			get 
			{
				if (inSignalMin == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}
				else 
				{
					return inSignalMin.ToString();
				}
			}
		}

		public DateTime InSignalMaxTime 
		{
			get 
			{
				return inSignalMaxTime;
			}
		}

		public string InSignalMaxTimeString 
		{
			get 
			{
				// If no update has set this time, it is DateTime's default value, which still
				// formats as a date rather than "--".
				return inSignalMaxTime.ToString("G");
			}
		}

		public System.DateTime InSignalMinTime 
		{
			get { return inSignalMinTime; }
		}

		public string InSignalMinTimeString 
		{
			get 
			{
				return inSignalMinTime.ToString("G");
			}
		}

		public bool InSignalAlertEnabled 
		{
			get 
			{
				return inSignalAlertEnabled;
			}
			set 
			{
				// Saved to XML as SignalAlert. It takes effect on the next F8 update and has no
				// effect on an alert that has already latched.
				inSignalAlertEnabled = value;
			}
		}

		/// <summary>
		/// Setting false re-arms the signal alert. The stored _lastInSignalAlert entry stays until
		/// ClearAllTriggeredAlerts.
		/// </summary>
		public bool InSignalAlertTriggered 
		{
			get 
			{
				return inSignalAlertTriggered;
			}
			set 
			{
				inSignalAlertTriggered = value;
			}
		}

		#endregion

		#region InNoise Info
		public int InNoise 
		{
			get 
			{
				// Updated by both F0 and F8 packets, so for the master it holds the master's own
				// noise.
				return inNoise;
			}
		}

		public string InNoiseString 
		{
			get 
			{
				if (inNoise == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return inNoise.ToString();
				}
			}
		}

		public int InNoiseMax 
		{
			get 
			{
				return inNoiseMax;
			}
		}

		public string InNoiseMaxString 
		{
			get 
			{
				if (inNoiseMax == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return inNoiseMax.ToString();
				}
			}
		}

		public int InNoiseMin 
		{
			get 
			{
				return inNoiseMin;
			}
		}

		public string InNoiseMinString 
		{
			get 
			{
				if (inNoiseMin == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return inNoiseMin.ToString();
				}
			}
		}

		public DateTime InNoiseMaxTime 
		{
			get 
			{
				return inNoiseMaxTime;
			}
		}

		public string InNoiseMaxTimeString 
		{
			get 
			{
				return inNoiseMaxTime.ToString("G");
			}
		}

		public System.DateTime InNoiseMinTime 
		{
			get 
			{
				return inNoiseMinTime;
			}
		}

		public string InNoiseMinTimeString 
		{
			get 
			{
				return inNoiseMinTime.ToString("G");
			}
		}

		public bool InNoiseAlertEnabled 
		{
			get 
			{
				return inNoiseAlertEnabled;
			}
			set 
			{
				inNoiseAlertEnabled = value;
			}
		}

		public bool InNoiseAlertTriggered 
		{
			get 
			{
				return inNoiseAlertTriggered;
			}
			set 
			{
				inNoiseAlertTriggered = value;
			}
		}

		#endregion

		#region InMargin Info
		/// <summary>
		/// Recomputed as inSignal - inNoise on each F8 update. It can be negative when noise
		/// exceeds signal, for example 20 - 35 = -15.
		/// </summary>
		public int InMargin 
		{
			get 
			{
				return inMargin;
			}
		}

		public string InMarginString 
		{
			get 
			{
				if (inMargin == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return inMargin.ToString();
				}
			}
		}

		public int InMarginMax 
		{
			get 
			{
				return inMarginMax;
			}
		}

		public string InMarginMaxString 
		{
			get 
			{
				if (inMarginMax == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return inMarginMax.ToString();
				}
			}
		}

		public int InMarginMin 
		{
			get 
			{
				return inMarginMin;
			}
		}

		public string InMarginMinString 
		{
			get 
			{
				if (inMarginMin == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return inMarginMin.ToString();
				}
			}
		}

		public DateTime InMarginMaxTime 
		{
			get 
			{
				return inMarginMaxTime;
			}
		}

		public string InMarginMaxTimeString 
		{
			get 
			{
				return inMarginMaxTime.ToString("G");
			}
		}

		public string InMarginMinTimeString 
		{
			get 
			{
				return inMarginMinTime.ToString("G");
			}
		}

		public bool InMarginAlertEnabled 
		{
			get 
			{
				return inMarginAlertEnabled;
			}
			set 
			{
				inMarginAlertEnabled = value;
			}
		}

		public bool InMarginAlertTriggered 
		{
			get 
			{
				return inMarginAlertTriggered;
			}
			set 
			{
				inMarginAlertTriggered = value;
			}
		}

		#endregion

		#region OutSignal Info
		/// <summary>
		/// Taken from signalAtMaster, or from the first repeater's signal when the packet lists
		/// repeaters. It is -1 until the first F8 update.
		/// </summary>
		public int OutSignal 
		{
			get 
			{
				return outSignal;
			}
		}

		public string OutSignalString 
		{
			get 
			{
				if (outSignal == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return outSignal.ToString();
				}
			}
		}
		#endregion

		#region OutNoise Info
		/// <summary>
		/// The value last passed to Update(F8). It is 0 for a radio created from an F8 packet until
		/// a later call supplies one. The other slave constructors start it at 0, and the F0
		/// constructor leaves it at -1.
		/// </summary>
		public int OutNoise 
		{
			get 
			{
				return outNoise;
			}
		}

		public string OutNoiseString 
		{
			get 
			{
				// Shows "0" rather than "--" for the neutral 0 set by the slave constructors.
				if (outNoise == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return outNoise.ToString();
				}
			}
		}
		#endregion

		#region OutMargin Info
		/// <summary>
		/// outSignal minus the master noise. It is refreshed only while that noise is nonzero, so a
		/// 0 noise keeps the last margin.
		/// </summary>
		public int OutMargin 
		{
			get 
			{
				return outMargin;
			}
		}

		public string OutMarginString 
		{
			get 
			{
				if (outMargin == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return outMargin.ToString();
				}
			}
		}
		#endregion

		#region OutSignalMax Info
		public int OutSignalMax 
		{
			get 
			{
				return outSignalMax;
			}
		}

		public string OutSignalMaxString 
		{
			get 
			{
				if (outSignalMax == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return outSignalMax.ToString();
				}
			}
		}
		#endregion

		#region OutSignalMin Info
		public int OutSignalMin 
		{
			get 
			{
				return outSignalMin;
			}
		}

		public string OutSignalMinString 
		{
			get 
			{
				if (outSignalMin == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return outSignalMin.ToString();
				}
			}
		}
		#endregion

		#region OutNoiseMax Info
		public int OutNoiseMax 
		{
			get 
			{
				return outNoiseMax;
			}
		}

		public string OutNoiseMaxString 
		{
			get 
			{
				// In the neutral state this shows "0", and OutNoiseMinString shows "100", rather
				// than "--".
				if (outNoiseMax == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return outNoiseMax.ToString();
				}
			}
		}
		#endregion

		#region OutNoiseMin Info

		public int OutNoiseMin 
		{
			get 
			{
				return outNoiseMin;
			}
		}

		public string OutNoiseMinString 
		{
			get 
			{
				if (outNoiseMin == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return outNoiseMin.ToString();
				}
			}
		}
		#endregion

		#region OutMarginMax Info

		public int OutMarginMax 
		{
			get 
			{
				return outMarginMax;
			}
		}

		public string OutMarginMaxString 
		{
			get 
			{
				if (outMarginMax == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return outMarginMax.ToString();
				}
			}
		}
		#endregion

		#region OutMarginMin Info

		public int OutMarginMin 
		{
			get 
			{
				return outMarginMin;
			}
		}

		public string OutMarginMinString 
		{
			get 
			{
				if (outMarginMin == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return outMarginMin.ToString();
				}
			}
		}
		#endregion

		#region OutSignalMaxTime Info
		public DateTime OutSignalMaxTime 
		{
			get 
			{
				return outSignalMaxTime;
			}
		}

		public string OutSignalMaxTimeString 
		{
			get 
			{
				return outSignalMaxTime.ToString("G");
			}
		}
		#endregion

		#region OutSignalMinTime Info
		public DateTime OutSignalMinTime 
		{
			get 
			{
				return outSignalMinTime;
			}
		}

		public string OutSignalMinTimeString 
		{
			get 
			{
				return outSignalMinTime.ToString("G");
			}
		}
		#endregion

		#region OutNoiseMaxTime Info

		public DateTime OutNoiseMaxTime 
		{
			get 
			{
				return outNoiseMaxTime;
			}
		}

		public string OutNoiseMaxTimeString 
		{
			get 
			{
				return outNoiseMaxTime.ToString("G");
			}
		}
		#endregion

		#region OutNoiseMinTime Info

		public DateTime OutNoiseMinTime 
		{
			get 
			{
				return outNoiseMinTime;
			}
		}

		public string OutNoiseMinTimeString 
		{
			get 
			{
				return outNoiseMinTime.ToString("G");
			}
		}
		#endregion

		#region OutMarginMaxTime Info

		public DateTime OutMarginMaxTime 
		{
			get 
			{
				return outMarginMaxTime;
			}
		}

		public string OutMarginMaxTimeString 
		{
			get 
			{
				return outMarginMaxTime.ToString("G");
			}
		}
		#endregion

		#region OutMarginMinTime Info

		public DateTime OutMarginMinTime 
		{
			get 
			{
				return outMarginMinTime;
			}
		}

		public string OutMarginMinTimeString 
		{
			get 
			{
				return outMarginMinTime.ToString("G");
			}
		}
		#endregion

		#region NumDisconnects Info

		/// <summary>
		/// Copied unchanged from each F8 packet, -1 until the first one arrives.
		/// </summary>
		public int NumDisconnects 
		{
			get 
			{
				return numDisconnects;
			}
		}

		public string NumDisconnectsString 
		{
			get 
			{
				if (numDisconnects == -1)
				{
					return DEFAULT_NOVALUE_STRING;
				}
				else
				{
					return numDisconnects.ToString();
				}
			}
		}
		#endregion

		#region NumRepeaters Info

		/// <summary>
		/// Repeater count from the last F8 packet, or from the number of Repeater elements in the
		/// loaded XML, whichever was set last.
		/// </summary>
		public int NumRepeaters 
		{
			get 
			{
				return numRepeaters;
			}
		}

		public string NumRepeatersString 
		{
			get 
			{
				if (numRepeaters == -1)
				{
					return DEFAULT_NOVALUE_STRING;
				}
				else
				{
					return numRepeaters.ToString();
				}
			}
		}
		#endregion

		#region DecodeSuccess Info
		/// <summary>
		/// Decode figure from the last F8 packet. Decode alerts print it with a percent sign.
		/// </summary>
		public int DecodeSuccess 
		{
			get 
			{
				return decodeSuccess;
			}
		}

		public string DecodeSuccessString 
		{
			get 
			{
				if (decodeSuccess == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return decodeSuccess.ToString();
				}
			}
		}
		#endregion

		#region DecodeSuccessMax Info
		public int DecodeSuccessMax 
		{
			get 
			{
				return decodeSuccessMax;
			}
		}

		public string DecodeSuccessMaxString 
		{
			get 
			{
				if (decodeSuccessMax == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return decodeSuccessMax.ToString();
				}
			}
		}
		#endregion

		#region DecodeSuccessMin Info
		public int DecodeSuccessMin 
		{
			get 
			{
				return decodeSuccessMin;
			}
		}

		public string DecodeSuccessMinString 
		{
			get 
			{
				if (decodeSuccessMin == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return decodeSuccessMin.ToString();
				}
			}
		}
		#endregion

		#region DecodeSuccessMaxTime Info
		public DateTime DecodeSuccessMaxTime 
		{
			get 
			{
				return decodeSuccessMaxTime;
			}
		}

		public string DecodeSuccessMaxTimeString 
		{
			get 
			{
				return decodeSuccessMaxTime.ToString("G");
			}
		}
		#endregion

		#region DecodeSuccessMinTime Info

		public DateTime DecodeSuccessMinTime 
		{
			get 
			{
				return decodeSuccessMinTime;
			}
		}

		public string DecodeSuccessMinTimeString 
		{
			get 
			{
				return decodeSuccessMinTime.ToString("G");
			}
		}
		#endregion

		#region DecodeAlert Info

		public bool DecodeAlertEnabled 
		{
			get 
			{
				return decodeAlertEnabled;
			}
			set 
			{
				decodeAlertEnabled = value;
			}
		}

		public bool DecodeAlertTriggered 
		{
			get 
			{
				return decodeAlertTriggered;
			}
			set 
			{
				decodeAlertTriggered = value;
			}
		}
		#endregion

		#region Voltage Info
		public double Voltage 
		{
			get 
			{
				return voltage;
			}
		}

		/// <summary>
		/// Includes the 0.6 added on update and prints one decimal, so 12.64 shows as "12.6".
		/// </summary>
		public string VoltageString 
		{
			get 
			{
				if (voltage == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return voltage.ToString(".0");
				}
			}
		}
		#endregion

		#region VoltageMax Info

		public double VoltageMax 
		{
			get 
			{
				return voltageMax;
			}
		}

		public string VoltageMaxString 
		{
			get 
			{
				if (voltageMax == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return voltageMax.ToString(".0");
				}
			}
		}
		#endregion

		#region VoltageMin Info
		public double VoltageMin 
		{
			get 
			{
				return voltageMin;
			}
		}

		public string VoltageMinString 
		{
			get 
			{
				if (voltageMin == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return voltageMin.ToString(".0");
				}
			}
		}
		#endregion

		#region VoltageMaxTime Info
		public DateTime VoltageMaxTime 
		{
			get 
			{
				return voltageMaxTime;
			}
		}

		public string VoltageMaxTimeString 
		{
			get 
			{
				return voltageMaxTime.ToString("G");
			}
		}
		#endregion

		#region VoltageMinTime Info
		public DateTime VoltageMinTime 
		{
			get 
			{
				return voltageMinTime;
			}
		}

		public string VoltageMinTimeString 
		{
			get 
			{
				return voltageMinTime.ToString("G");
			}
		}
		#endregion

		#region VoltageAlert Info
		public bool VoltageAlertEnabled 
		{
			get 
			{
				return voltageAlertEnabled;
			}
			set 
			{
				voltageAlertEnabled = value;
			}
		}

		public bool VoltageAlertTriggered 
		{
			get 
			{
				return voltageAlertTriggered;
			}
			set 
			{
				voltageAlertTriggered = value;
			}
		}
		#endregion

		#region Temperature Info

		public double Temperature 
		{
			get 
			{
				return temperature;
			}
		}

		public string TemperatureString 
		{
			get 
			{
				if (temperature == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					// Shows Celsius and Fahrenheit separated by a backslash. 25 becomes "25.0 \
					// 77.0", since 25 * 1.8 + 32 = 77.
					double tempF = temperature * 1.8 + 32.0;
					return temperature.ToString(".0") + " \\ " + tempF.ToString(".0");
				}
			}
		}
		#endregion

		#region TemperatureMax Info

		public double TemperatureMax 
		{
			get 
			{
				return tempMax;
			}
		}

		public string TemperatureMaxString 
		{
			get 
			{
				if (tempMax == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					// Same conversion applied to the recorded maximum, so 40 gives "40.0 \ 104.0".
					double tempF = tempMax * 1.8 + 32.0;
					return tempMax.ToString(".0") + " \\ " + tempF.ToString(".0");
				}
			}
		}
		#endregion

		#region TemperatureMin Info

		public double TemperatureMin 
		{
			get 
			{
				return tempMin;
			}
		}

		public string TemperatureMinString 
		{
			get 
			{
				if (tempMin == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					double tempF = tempMin * 1.8 + 32.0;
					return tempMin.ToString(".0") + " \\ " + tempF.ToString(".0");
				}
			}
		}
		#endregion

		#region TemperatureMaxTime Info

		public DateTime TemperatureMaxTime 
		{
			get 
			{
				return tempMaxTime;
			}
		}

		public string TemperatureMaxTimeString 
		{
			get 
			{
				return tempMaxTime.ToString("G");
			}
		}
		#endregion

		#region TemperatureMinTime Info

		public DateTime TemperatureMinTime 
		{
			get 
			{
				return tempMinTime;
			}
		}

		public string TemperatureMinTimeString 
		{
			get 
			{
				return tempMinTime.ToString("G");
			}
		}
		#endregion
	
		#region VSWR Info

		/// <summary>
		/// Raw value at VSWR_REFLECTED from the last F2 or F8 reply, -1 until the first one
		/// arrives.
		/// </summary>
		public int VSWR 
		{
			get 
			{
				return vswr;
			}
		}

		public string VSWRString 
		{
			get 
			{
				if (vswr == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return vswr.ToString();
				}
			}
		}

		public int VSWRMax 
		{
			get 
			{
				return vswrMax;
			}
		}

		public string VSWRMaxString 
		{
			get 
			{
				if (vswrMax == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return vswrMax.ToString();
				}
			}
		}

		public int VSWRMin 
		{
			get 
			{
				return vswrMin;
			}
		}

		public string VSWRMinString 
		{
			get 
			{
				if (vswrMin == -1) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					return vswrMin.ToString();
				}
			}
		}

		public DateTime VSWRMaxTime 
		{
			get 
			{
				return vswrMaxTime;
			}
		}

		public string VSWRMaxTimeString 
		{
			get 
			{
				return vswrMaxTime.ToString("G");
			}
		}

		public DateTime VSWRMinTime 
		{
			get 
			{
				return vswrMinTime;
			}
		}

		public string VSWRMinTimeString 
		{
			get 
			{
				return vswrMinTime.ToString("G");
			}
		}

		/// <summary>
		/// Setting false lets the next reading above VswrMaxAlertLevel log a new VSWR alert.
		/// </summary>
		public bool VSWRAlertTriggered 
		{
			get 
			{
				return vswrAlertTriggered;
			}
			set 
			{
				vswrAlertTriggered = value;
			}
		}

		public bool VSWRAlertEnabled 
		{
			get 
			{
				return vswrAlertEnabled;
			}
			set 
			{
				vswrAlertEnabled = value;
			}
		}
		#endregion

		#region FrequencyError Info

		/// <summary>
		/// Returns vcoMonitor from the last F8 packet unchanged. -10 means none has arrived yet.
		/// </summary>
		public double FrequencyError 
		{
			get 
			{
				return vcoMonitor;
			}
		}

		public string FrequencyErrorString 
		{
			get 
			{
				if (vcoMonitor == -10) 
				{
					return DEFAULT_NOVALUE_STRING;
				}	
				else 
				{
					// The "0.00" format keeps a leading digit and two decimals, so 0.5 shows as
					// "0.50".
					return vcoMonitor.ToString("0.00");
				}
			}
		}
		#endregion

		#region Alert Log Info Section

		/// <summary>
		/// These expose the entry stored when each alert last fired. They remain set after the log
		/// queues roll over, and only ClearAllTriggeredAlerts clears them.
		/// </summary>
		public DiagAlertLogEntry LastInSignalAlert 
		{
			get 
			{
				return _lastInSignalAlert;
			}
		}

		public DiagAlertLogEntry LastMarginAlert 
		{
			get 
			{
				return _lastInMarginAlert;
			}
		}

		public DiagAlertLogEntry LastInNoiseAlert 
		{
			get 
			{
				return _lastInNoiseAlert;
			}
		}

		public DiagAlertLogEntry LastDecodeAlert 
		{
			get 
			{
				return _lastDecodeAlert;
			}
		}

		public DiagAlertLogEntry LastResponseAlert 
		{
			get 
			{
				return _lastResponseAlert;
			}
		}

		public DiagAlertLogEntry LastVoltageAlert 
		{
			get 
			{
				return _lastVoltageAlert;
			}
		}

		public DiagAlertLogEntry LastVswrAlert 
		{
			get 
			{
				return _lastVswrAlert;
			}
		}

		/// <summary>
		/// Per-radio master switch, saved as AllAlerts. Setting it false blocks every kind of
		/// alert, whatever the per-kind flags say.
		/// </summary>
		public bool AllAlertsEnable 
		{
			get 
			{
				return _allAlertsEnabled;
			}
			set 
			{
				_allAlertsEnabled = value;
			}
		}

		/// <summary>
		/// Re-arms every alert kind and forgets the last entry of each. The alert queues are left
		/// as they are, so past entries remain in Alerts.
		/// </summary>
		public void ClearAllTriggeredAlerts()
		{
			inSignalAlertTriggered = false;
			_lastInSignalAlert = null;
			inNoiseAlertTriggered = false;
			_lastInNoiseAlert = null;
			inMarginAlertTriggered = false;
			_lastInMarginAlert = null;
			decodeAlertTriggered = false;
			_lastDecodeAlert = null;
			voltageAlertTriggered = false;
			_lastVoltageAlert = null;
			responseAlertTriggered = false;
			_lastResponseAlert = null;
			vswrAlertTriggered = false;
			_lastVswrAlert = null;
		}

		public void ClearAlertLog()
		{
			// Empties only alertLog. Entries not yet read through LastAlerts stay in lastAlertLog.
			alertLog.Clear();
		}

		public bool IsAnyAlertTriggered
		{
			get 
			{
				// True while any of the seven latches is set, so it stays true after an alert
				// fires until that alert is cleared.
				return (   vswrAlertTriggered
						|| inSignalAlertTriggered
						|| inNoiseAlertTriggered
						|| inMarginAlertTriggered
						|| voltageAlertTriggered
						|| decodeAlertTriggered
						|| responseAlertTriggered
					);
			}
		}

		/// <summary>
		/// No packet triggers this; a caller has to invoke it periodically. It logs a response
		/// alert when more seconds than ResponseMaxAlertLevel have passed since lastResponse, for
		/// example 45 s of silence against a level of 30. The console line at the trigger is
		/// written whether or not debug is set.
		/// </summary>
		public void ProcessResponseAlert()
		{
			if (debug) Console.WriteLine("About to process Response alert for ID: {0} with TimeSpan of: {1}", id, DateTime.Now.Subtract(lastResponse).TotalSeconds);

			if (DateTime.Now.Subtract(lastResponse).TotalSeconds > _alertsConfiguration.ResponseMaxAlertLevel 
				&& !responseAlertTriggered
				&& _alertsConfiguration.AlertsGloballyEnabled
				&& _alertsConfiguration.ResponseAlertEnabled
				&& _allAlertsEnabled
				&& responseAlertEnabled) 
			{
				Console.WriteLine("Response Alert was triggered for ID: {0} with TimeSpan of: {1}", id, DateTime.Now.Subtract(lastResponse).TotalSeconds);

				DiagAlertLogEntry alertEntry = new DiagAlertLogEntry(id, name, "Time since last RESPONSE exceeded alert level of (" 
					+ _alertsConfiguration.ResponseMaxAlertLevel + " seconds).", DiagAlertLogEntry.ALERT_RESPONSE);
				alertLogAdd(alertEntry);
				_lastResponseAlert = alertEntry;
				responseAlertTriggered = true;
			}
		}

		/// <summary>
		/// Copies the per-radio defaults from the configuration into the enable flags. Every
		/// constructor calls it after setting _alertsConfiguration, and the XML constructor then
		/// lets LoadFromElement override the result.
		/// </summary>
		public void initializeAlerts()
		{
			inSignalAlertEnabled = _alertsConfiguration.DefaultInSignalAlertEnabled;
			inNoiseAlertEnabled = _alertsConfiguration.DefaultInNoiseAlertEnabled;
			inMarginAlertEnabled = _alertsConfiguration.DefaultInMarginAlertEnabled;
			voltageAlertEnabled = _alertsConfiguration.DefaultVoltageAlertEnabled;
			decodeAlertEnabled = _alertsConfiguration.DefaultDecodeAlertEnabled;
			vswrAlertEnabled = _alertsConfiguration.DefaultVswrAlertEnabled;
			responseAlertEnabled = _alertsConfiguration.DefaultResponseAlertEnabled;
			_allAlertsEnabled = _alertsConfiguration.DefaultAllAlertsEnabled;
		}
		#endregion

		#region Configuration Info Section

		/// <summary>
		/// Raw MODEM_MODE value, or -1. Role and OperationModeString decode the same codes 2, 3 and
		/// 7.
		/// </summary>
		public int OperationMode 
		{
			get 
			{
				if (configTable.Contains(MODEM_MODE)) 
				{
					return (int)configTable[MODEM_MODE];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string OperationModeString 
		{
			get 
			{
				if (configTable.Contains(MODEM_MODE)) 
				{
					switch ((int)configTable[MODEM_MODE]) 
					{
						case 2:
							return "Multipoint Master";
						case 3:
							return "Multipoint Slave";
						case 7:
							return "Multipoint Repeater";
						default:
							return "Unknown";
					}
				}
				else
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		// Not equal to LastPolledAddress
		public int BaudRate 
		{
			get 
			{
				// Combines the two bytes as high * 256 + low, so high 1 and low 32 give 288. The
				// result is a code, which BaudRateString turns into a rate.
				if (configTable.Contains(BAUD_RATE_HIGH) && configTable.Contains(BAUD_RATE_LOW))
				{
					return (int)configTable[BAUD_RATE_HIGH] * 256 + (int)configTable[BAUD_RATE_LOW];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string BaudRateString 
		{
			get 
			{
				if (configTable.Contains(BAUD_RATE_HIGH) && configTable.Contains(BAUD_RATE_LOW)) 
				{
					// HT900 radios use a different code table. Code 48 reads as "57,600" there but
					// "9600" on other types, and 12 reads as "230,400" versus "38,400".
					if (radioType == RADIO_TYPE_HT900) 
					{
						switch ((int)configTable[BAUD_RATE_HIGH] * 256 + (int)configTable[BAUD_RATE_LOW]) 
						{
							case 2:
								return "1,382,400";
							case 12:
								return "230,400";
							case 24:
								return "115,200";
							case 36:
								return "76,800";
							case 48:
								return "57,600";
							case 72:
								return "38,400";
							case 144:
								return "19,200";
							case 288:
								return "9600";
							case 576:
								return "4800";
							case 1152:
								return "2400";
							default:
								return "Unknown";
						}
					}
					else 
					{
						switch ((int)configTable[BAUD_RATE_HIGH] * 256 + (int)configTable[BAUD_RATE_LOW]) 
						{
							case 2:
								return "230,400";
							case 4:
								return "115,200";
							case 6:
								return "76,800";
							case 8:
								return "57,600";
							case 12:
								return "38,400";
							case 24:
								return "19,200";
							case 48:
								return "9600";
							case 96:
								return "4800";
							case 192:
								return "2400";
							case 384:
								return "1200";
							default:
								return "Unknown";
						}
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int RS232_Mode 
		{
			get 
			{
				if (configTable.Contains(RS232_MODE)) 
				{
					return (int)configTable[RS232_MODE];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string RS232_ModeString 
		{
			get 
			{
				if (configTable.Contains(RS232_MODE)) 
				{
					// Each label carries the position of its setting in parentheses, while the
					// stored codes are 0, 2, 3, 16, 18 and 19. For example, a stored 18 shows
					// "8-Even-1 (4)".
					switch ((int)configTable[RS232_MODE]) 
					{
						case 0:
							return "8-None-1 (0)";
						case 2:
							return "7-Even-1 (1)";
						case 3:
							return "7-Odd-1  (2)";
						case 16:
							return "8-None-2 (3)";
						case 18:
							return "8-Even-1 (4)";
						case 19:
							return "8-Odd-1  (5)";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int SerialMode
		{
			get 
			{
				if (configTable.Contains(SERIAL_INTERFACE)) 
				{
					return (int)configTable[SERIAL_INTERFACE];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string SerialModeString
		{
			get 
			{
				if (configTable.Contains(SERIAL_INTERFACE)) 
				{
					// SERIAL_INTERFACE is an instance address, 0x409 or 0x809 on HT900, so which
					// byte is read here depends on the type chosen at construction.
					switch ((int)configTable[SERIAL_INTERFACE]) 
					{
						case 0x00:
							return "RS422";
						case 0x01:
							return "RS485";
						case 0x02:
							return "DOT";
						case 0xFF:
							return "RS232";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int SlaveRepeater
		{
			get 
			{
				if (configTable.Contains(SLAVE_REPEATER)) 
				{
					return (int)configTable[SLAVE_REPEATER];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string SlaveRepeaterString
		{
			get 
			{
				if (configTable.Contains(SLAVE_REPEATER)) 
				{
					// 0 means enabled and 255 disabled. Several flags below use the same 0/255
					// convention.
					switch ((int)configTable[SLAVE_REPEATER]) 
					{
						case 0:
							return "Enabled";
						case 255:
							return "Disabled";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int MODBusRTU 
		{
			get 
			{
				if (configTable.Contains(MODBUS_RTU)) 
				{
					return (int)configTable[MODBUS_RTU];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string MODBusRTUString 
		{
			get 
			{
				if (configTable.Contains(MODBUS_RTU)) 
				{
					// 255 shows as disabled, and 0 to 9 show as "Enabled(n)" with the raw number,
					// so 3 gives "Enabled(3)". Values from 10 to 254 show "Unknown".
					if ((int)configTable[MODBUS_RTU] == 255) 
					{
						return "Disabled (0)";
					}
					else if ((int)configTable[MODBUS_RTU] >= 0 && (int)configTable[MODBUS_RTU] <= 9) 
					{
						return "Enabled(" + (int)configTable[MODBUS_RTU] + ")";
					}
					else 
					{
						return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int TurnOnDelay 
		{
			get 
			{
				if (configTable.Contains(TURN_ON_DELAY)) 
				{
					return (int)configTable[TURN_ON_DELAY];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string TurnOnDelayString 
		{
			get 
			{
				if (configTable.Contains(TURN_ON_DELAY)) 
				{
					// 255 displays "0", and any other value displays one more than stored, so a
					// stored 4 shows "5".
					if ((int)configTable[TURN_ON_DELAY] == 255) 
					{
						return "0";
					}
					else 
					{
						return ((int)configTable[TURN_ON_DELAY] + 1).ToString();
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int TurnOffDelay 
		{
			get 
			{
				if (configTable.Contains(TURN_OFF_DELAY)) 
				{
					return (int)configTable[TURN_OFF_DELAY];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string TurnOffDelayString 
		{
			get 
			{
				if (configTable.Contains(TURN_OFF_DELAY)) 
				{
					// Same offset rule as TurnOnDelayString: 255 gives "0", and otherwise the
					// display is the stored value plus one.
					if ((int)configTable[TURN_OFF_DELAY] == 255) 
					{
						return "0";
					}
					else 
					{
						return ((int)configTable[TURN_OFF_DELAY] + 1).ToString();
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int SetupPort 
		{
			get 
			{
				if (configTable.Contains(SETUP_PORT)) 
				{
					return (int)configTable[SETUP_PORT];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string SetupPortString 
		{
			get 
			{
				if (configTable.Contains(SETUP_PORT)) 
				{
					// Both 3 and 255 show "Both". Any code other than 1, 2, 3 or 255 shows
					// "Unknown".
					switch ((int)configTable[SETUP_PORT]) 
					{
						case 0x01:
							return "Main Only";
						case 0x02:
							return "Diag Only";
						case 0x3:
						case 0xFF:
							return "Both";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int FlowControl 
		{
			get 
			{
				if (configTable.Contains(FLOW_CONTROL)) 
				{
					return (int)configTable[FLOW_CONTROL];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string FlowControlString 
		{
			get 
			{
				if (configTable.Contains(FLOW_CONTROL)) 
				{
					// Only 255, 253 and 223 are named. Any other byte shows "Unknown".
					switch ((int)configTable[FLOW_CONTROL]) 
					{
						case 255:
							return "None(Xon/Xoff)";
						case 253:
							return "CTS/RTS (HW)";
						case 223:
							return "DTR";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int EthernetMode 
		{
			get 
			{
				if (configTable.Contains(ETHERNET_MODE)) 
				{
					return (int)configTable[ETHERNET_MODE];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string EthernetModeString 
		{
			get 
			{
				if (configTable.Contains(ETHERNET_MODE)) 
				{
					switch ((int)configTable[ETHERNET_MODE]) 
					{
						case 0:
							return "Enabled";
						case 255:
							return "Disabled";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int EthernetDuplex 
		{
			get 
			{
				if (configTable.Contains(ETHERNET_FULL_DUPLEX)) 
				{
					return (int)configTable[ETHERNET_FULL_DUPLEX];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string EthernetDuplexString 
		{
			get 
			{
				if (configTable.Contains(ETHERNET_FULL_DUPLEX)) 
				{
					// Here 255 means full duplex and 0 half duplex, unlike the enable flags, where
					// 0 means enabled.
					switch ((int)configTable[ETHERNET_FULL_DUPLEX]) 
					{
						case 0:
							return "Half";
						case 255:
							return "Full";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int SlaveIPStack
		{
			get 
			{
				if (configTable.Contains(SLAVE_IP_STACK)) 
				{
					return (int)configTable[SLAVE_IP_STACK];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string SlaveIPStackString
		{
			get 
			{
				if (configTable.Contains(SLAVE_IP_STACK)) 
				{
					switch ((int)configTable[SLAVE_IP_STACK]) 
					{
						case 0x00:
							return "Enabled";
						case 255:
							return "Disabled";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int SlaveUDPMode 
		{
			get 
			{
				if (configTable.Contains(SLAVE_UDP_MODE)) 
				{
					return (int)configTable[SLAVE_UDP_MODE];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string SlaveUDPModeString 
		{
			get 
			{
				if (configTable.Contains(SLAVE_UDP_MODE)) 
				{
					switch ((int)configTable[SLAVE_UDP_MODE]) 
					{
						case 0x00:
							return "Enabled";
						case 255:
							return "Disabled";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public string IPAddress1String 
		{
			get 
			{
				if (configTable.Contains(IP_ADDRESS_1_0) && configTable.Contains(IP_ADDRESS_1_1) && configTable.Contains(IP_ADDRESS_1_2) && configTable.Contains(IP_ADDRESS_1_3)) 
				{
					// The four stored integers are joined with dots in _0 to _3 order, with no
					// padding or range checks.
					return configTable[IP_ADDRESS_1_0] + "." + configTable[IP_ADDRESS_1_1] + "." + configTable[IP_ADDRESS_1_2] + "." + configTable[IP_ADDRESS_1_3];
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public string IPAddress2String 
		{
			get 
			{
				if (configTable.Contains(IP_ADDRESS_2_0) && configTable.Contains(IP_ADDRESS_2_1) && configTable.Contains(IP_ADDRESS_2_2) && configTable.Contains(IP_ADDRESS_2_3)) 
				{
					return configTable[IP_ADDRESS_2_0] + "." + configTable[IP_ADDRESS_2_1] + "." + configTable[IP_ADDRESS_2_2] + "." + configTable[IP_ADDRESS_2_3];
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int UDPPort1 
		{
			get 
			{
				if (configTable.Contains(UDP_PORT_1_HIGH) && configTable.Contains(UDP_PORT_1_LOW)) 
				{
					// High byte times 256 plus low byte, so 0x13 and 0x88 give 5000.
					return (int)configTable[UDP_PORT_1_HIGH] * 256 + (int)configTable[UDP_PORT_1_LOW];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string UDPPort1String 
		{
			get 
			{
				if (configTable.Contains(UDP_PORT_1_HIGH) && configTable.Contains(UDP_PORT_1_LOW)) 
				{
					return ((int)configTable[UDP_PORT_1_HIGH] * 256 + (int)configTable[UDP_PORT_1_LOW]).ToString();
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int UDPPort2
		{
			get 
			{
				if (configTable.Contains(UDP_PORT_2_HIGH) && configTable.Contains(UDP_PORT_2_LOW)) 
				{
					return (int)configTable[UDP_PORT_2_HIGH] * 256 + (int)configTable[UDP_PORT_2_LOW];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string UDPPort2String 
		{
			get 
			{
				// Port 2 uses instance addresses, so on HT900 it reads 0x84B and 0x84C instead of
				// 0x44B and 0x44C.
				if (configTable.Contains(UDP_PORT_2_HIGH) && configTable.Contains(UDP_PORT_2_LOW)) 
				{
					return ((int)configTable[UDP_PORT_2_HIGH] * 256 + (int)configTable[UDP_PORT_2_LOW]).ToString();
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int MACFilter 
		{
			get 
			{
				if (configTable.Contains(MAC_FILTER)) 
				{
					return (int)configTable[MAC_FILTER];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string MACFilterString 
		{
			get 
			{
				if (configTable.Contains(MAC_FILTER)) 
				{
					switch ((int)configTable[MAC_FILTER]) 
					{
						case 0x00:
							return "Enabled";
						case 255:
							return "Disabled";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int FrequencyKey 
		{
			get 
			{
				if (configTable.Contains(FREQUENCY_KEY)) 
				{
					return (int)configTable[FREQUENCY_KEY];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string FrequencyKeyString 
		{
			get 
			{
				if (configTable.Contains(FREQUENCY_KEY)) 
				{
					return ((int)configTable[FREQUENCY_KEY]).ToString();
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int HopTableVersion 
		{
			get 
			{
				if (configTable.Contains(FREQUENCY_TABLE)) 
				{
					return (int)configTable[FREQUENCY_TABLE];
				}
				else 
				{
					return -1;
				}
			}
		}
 
		public string HopTableVersionString 
		{
			get 
			{
				if (configTable.Contains(FREQUENCY_TABLE)) 
				{
					// Codes 0 to 6 name a hop table. Any other value shows "Unknown".
					switch ((int)configTable[FREQUENCY_TABLE]) 
					{
						case 0x0:
							return "Standard";
						case 0x01:
							return "Australia";
						case 0x02:
							return "International";
						case 0x03:
							return "Taiwan";
						case 0x04:
							return "New Zealand";
						case 0x05:
							return "Notch";
						case 0x06:
							return "Brazil";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int HopTableSize 
		{
			get 
			{
				if (configTable.Contains(HOP_TABLE_SIZE)) 
				{
					return (int)configTable[HOP_TABLE_SIZE];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string HopTableSizeString 
		{
			get 
			{
				if (configTable.Contains(HOP_TABLE_SIZE)) 
				{
					return ((int)configTable[HOP_TABLE_SIZE]).ToString();
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}


		public int FrequencyOffset 
		{
			get 
			{
				if (configTable.Contains(HOP_TABLE_OFFSET)) 
				{
					return (int)configTable[HOP_TABLE_OFFSET];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string FrequencyOffsetString 
		{
			get 
			{
				if (configTable.Contains(HOP_TABLE_OFFSET)) 
				{
					// The same byte is read differently by type. On FGR2400, 0, 1 and 2 show as
					// themselves. On other types, 255 shows "0", 0 shows "1" and 1 shows "2".
					// Unmapped values show the raw number, for example "Unknown (7)".
					switch ((int)configTable[HOP_TABLE_OFFSET]) 
					{
						case 0x00:
							if (radioType == RADIO_TYPE_FGR2400) 
							{
								return "0";
							}
							else 
							{
								return "1";
							}
						case 0x01:
							if (radioType == RADIO_TYPE_FGR2400) 
							{
								return "1";
							}
							else 
							{
								return "2";
							}
						case 0x02:
							if (radioType == RADIO_TYPE_FGR2400)
							{
								return "2";
							}
							else
							{
								return "Unknown (" + (int)configTable[HOP_TABLE_OFFSET] + ")";
							}
						case 0xFF:
							if (radioType == RADIO_TYPE_FGR2400) 
							{
								return "Unknown (" + (int)configTable[HOP_TABLE_OFFSET] + ")";
							}
							else 
							{
								return "0";
							}
						default:
							return "Unknown (" + (int)configTable[HOP_TABLE_OFFSET] + ")";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public string FrequencyZonesString 
		{
			get 
			{
				if (configTable.Contains(FREQ_ZONES_HIGH) && configTable.Contains(FREQ_ZONES_LOW)) 
				{
					// Each byte is written in binary without leading zeros, and the two are joined
					// high first. High 3 and low 5 give "11" + "101" = "11101", so the length of
					// the string varies with the values.
					return Convert.ToString((int)configTable[FREQ_ZONES_HIGH], 2) + Convert.ToString((int)configTable[FREQ_ZONES_LOW], 2);
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int MaxPacketSize 
		{
			get 
			{
				if (configTable.Contains(MAX_PACKET_SIZE)) 
				{
					return (int)configTable[MAX_PACKET_SIZE];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string MaxPacketSizeString 
		{
			get 
			{
				if (configTable.Contains(MAX_PACKET_SIZE)) 
				{
					return ((int)configTable[MAX_PACKET_SIZE]).ToString();
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int MinPacketSize {
			get {
				if (configTable.Contains(MIN_PACKET_SIZE)) {
					return (int)configTable[MIN_PACKET_SIZE];
				} else {
					return -1;
				}
			}
		}

		public string MinPacketSizeString {
			get {
				if (configTable.Contains(MIN_PACKET_SIZE)) {
					return ((int)configTable[MIN_PACKET_SIZE]).ToString();
				} else {
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int XmitRate {
			get {
				if (configTable.Contains(XMIT_RATE)) {
					return (int)configTable[XMIT_RATE];
				} else {
					return -1;
				}
			}
		}

		public string XmitRateString {
			get {
				if (configTable.Contains(XMIT_RATE)) {
					return ((int)configTable[XMIT_RATE]).ToString();
				} else {
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int RFDataRate {
			get {
				if (configTable.Contains(RF_DATA_RATE)) {
					return (int)configTable[RF_DATA_RATE];
				} else {
					return -1;
				}
			}
		}

		public string RFDataRateString {
			get {
				if (configTable.Contains(RF_DATA_RATE)) {
					return ((int)configTable[RF_DATA_RATE]).ToString();
				} else {
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int RFXmitPower {
			get {
				// Scales XMIT_POWER by the calibration constant and rounds: 50 * 10 / 25.0 = 20.
				// Math.Round rounds halves to even, so 2.5 becomes 2. CALIBRATION_CONST is an
				// instance address that moves on HT900.
				if (configTable.Contains(XMIT_POWER) && configTable.Contains(CALIBRATION_CONST)) {
					return (int)Math.Round((((int)configTable[XMIT_POWER])*10)/((double)(int)configTable[CALIBRATION_CONST]));
				} else {
					return -1;
				}
			}
		}

		public string RFXmitPowerString {
			get {
				if (configTable.Contains(XMIT_POWER) && configTable.Contains(CALIBRATION_CONST)) {
					// Same calculation and rounding as RFXmitPower, returned as text.
					return ((int)Math.Round((((int)configTable[XMIT_POWER])*10)/((double)(int)configTable[CALIBRATION_CONST]))).ToString();
				} else {
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int RFXmitPowerCalibration {
			get {
				if (configTable.Contains(CALIBRATION_CONST)) {
					return (int)configTable[CALIBRATION_CONST];
				} else {
					return -1;
				}
			}
		}

		public int SlaveSecurity 
		{
			get 
			{
				if (configTable.Contains(SLAVE_SECURITY)) 
				{
					return (int)configTable[SLAVE_SECURITY];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string SlaveSecurityString 
		{
			get 
			{
				if (configTable.Contains(SLAVE_SECURITY)) 
				{
					// Here 1 means disabled and 0 enabled.
					switch ((int)configTable[SLAVE_SECURITY]) 
					{
						case 0x01:
							return "Disabled";
						case 0x00:
							return "Enabled";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int RTSToCTS 
		{
			get 
			{
				if (configTable.Contains(RTS_CTS_CONTROL)) 
				{
					return (int)configTable[RTS_CTS_CONTROL];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string RTSToCTSString 
		{
			get 
			{
				if (configTable.Contains(RTS_CTS_CONTROL)) 
				{
					// Unlike most flags in this class, 1 is enabled and 0 disabled here.
					switch ((int)configTable[RTS_CTS_CONTROL]) 
					{
						case 0x00:
							return "Disabled";
						case 0x01:
							return "Enabled";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int RetryTimeout 
		{
			get 
			{
				if (configTable.Contains(RETRY_TIMEOUT)) 
				{
					return (int)configTable[RETRY_TIMEOUT];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string RetryTimeoutString 
		{
			get 
			{
				if (configTable.Contains(RETRY_TIMEOUT)) 
				{
					return ((int)configTable[RETRY_TIMEOUT]).ToString();
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int LowPowerMode 
		{
			get 
			{
				if (configTable.Contains(LOW_POWER_MODE)) 
				{
					return (int)configTable[LOW_POWER_MODE];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string LowPowerModeString 
		{
			get 
			{
				if (configTable.Contains(LOW_POWER_MODE)) 
				{
					// 255 is disabled. Other values are shown plus one, so 0 shows as
					// "Enabled(1)".
					if ((int)configTable[LOW_POWER_MODE] == 255) 
					{
						return "Disabled";
					}
					else 
					{
						return "Enabled(" + ((int)configTable[LOW_POWER_MODE] + 1) + ")";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int HighNoise 
		{
			get 
			{
				if (configTable.Contains(HIGH_NOISE)) 
				{
					return (int)configTable[HIGH_NOISE];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string HighNoiseString 
		{
			get 
			{
				if (configTable.Contains(HIGH_NOISE)) 
				{
					switch ((int)configTable[HIGH_NOISE]) 
					{
						case 0x00:
							return "Enabled";
						case 255:
							return "Disabled";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int MCUSpeed 
		{
			get 
			{
				if (configTable.Contains(MCU_SPEED)) 
				{
					// HT900 radios report -1 here, and "--" from MCUSpeedString, even when a value
					// is stored. MCU_SPEED is decoded only for other types.
					if (radioType != RADIO_TYPE_HT900) 
					{
						return (int)configTable[MCU_SPEED];
					}
					else 
					{
						return -1;
					}
				}
				else 
				{
					return -1;
				}
			}
		}

		public string MCUSpeedString 
		{
			get 
			{
				if (configTable.Contains(MCU_SPEED)) 
				{
					if (radioType != RADIO_TYPE_HT900) 
					{
						switch ((int)configTable[MCU_SPEED]) 
						{
							case 0x00:
								return "High (1)";
							case 255:
								return "Normal (0)";
							default:
								// Unmapped values show the raw stored number, for example "Unknown
								// (7)".
								return "Unknown ("+ configTable[MCU_SPEED]+")";
						}
					}
					else 
					{
						return DEFAULT_NOVALUE_STRING;
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int RemoteLED 
		{
			get 
			{
				if (configTable.Contains(REMOTE_LED)) 
				{
					return (int)configTable[REMOTE_LED];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string RemoteLEDString 
		{
			get 
			{
				if (configTable.Contains(REMOTE_LED)) 
				{
					// 0 means both, 1 remote only and 255 main only. Anything else shows
					// "Unknown".
					switch ((int)configTable[REMOTE_LED]) 
					{
						case 0:
							return "Both";
						case 1:
							return "Remote Only";
						case 255:
							return "Main Only";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int MasterPacketRepeat 
		{
			get 
			{
				if (configTable.Contains(MASTER_PACKET_REPEAT)) 
				{
					return (int)configTable[MASTER_PACKET_REPEAT];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string MasterPacketRepeatString 
		{
			get 
			{
				if (configTable.Contains(MASTER_PACKET_REPEAT)) 
				{
					return ((int)configTable[MASTER_PACKET_REPEAT]).ToString();
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int MaxSlaveRetry 
		{
			get 
			{
				if (configTable.Contains(MAX_SLAVE_RETRY)) 
				{
					return (int)configTable[MAX_SLAVE_RETRY];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string MaxSlaveRetryString 
		{
			get 
			{
				if (configTable.Contains(MAX_SLAVE_RETRY)) 
				{
					return ((int)configTable[MAX_SLAVE_RETRY]).ToString();
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int RetryOdds 
		{
			get 
			{
				if (configTable.Contains(RETRY_ODDS)) 
				{
					return (int)configTable[RETRY_ODDS];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string RetryOddsString 
		{
			get 
			{
				if (configTable.Contains(RETRY_ODDS)) 
				{
					return ((int)configTable[RETRY_ODDS]).ToString();
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int DTRConnect 
		{
			get 
			{
				if (configTable.Contains(DTR_CONNECT)) 
				{
					return (int)configTable[DTR_CONNECT];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string DTRConnectString 
		{
			get 
			{
				if (configTable.Contains(DTR_CONNECT)) 
				{
					return ((int)configTable[DTR_CONNECT]).ToString();
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int NetworkID 
		{
			get 
			{
				if (configTable.Contains(NETWORK_ID_HIGH) && configTable.Contains(NETWORK_ID_LOW)) 
				{
					// A high byte of 255 means the id is the low byte alone. Otherwise the high
					// byte counts from one, so high 0 and low 10 give 10 + 1 * 256 = 266, and high
					// 1 and low 10 give 522.
					if ((int)configTable[NETWORK_ID_HIGH] == 255) 
					{
						return (int)configTable[NETWORK_ID_LOW];
					}
					else 
					{
						return (int)configTable[NETWORK_ID_LOW] + ((int)configTable[NETWORK_ID_HIGH] + 1) * 256;
					}
				}
				else 
				{
					return -1;
				}
			}
		}

		public string NetworkIDString 
		{
			get 
			{
				if (configTable.Contains(NETWORK_ID_HIGH) && configTable.Contains(NETWORK_ID_LOW)) 
				{
					if ((int)configTable[NETWORK_ID_HIGH] == 255) 
					{
						return ((int)configTable[NETWORK_ID_LOW]).ToString();
					}
					else 
					{
						// Same rule as NetworkID, returned as text.
						return ((int)configTable[NETWORK_ID_LOW] + ((int)configTable[NETWORK_ID_HIGH] + 1) * 256).ToString();
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		/// <summary>
		/// Returns the raw byte, without the 255 rule that NetworkID applies.
		/// </summary>
		public int NetworkIDHigh 
		{
			get 
			{
				if (configTable.Contains(NETWORK_ID_HIGH)) 
				{
					return (int)configTable[NETWORK_ID_HIGH];
				}
				else 
				{
					return -1;
				}
			}
		}

		public int NetworkIDLow 
		{
			get {
				if (configTable.Contains(NETWORK_ID_LOW)) 
				{
					return (int)configTable[NETWORK_ID_LOW];
				}
				else 
				{
					return -1;
				}
			}
		}

		public int RepeaterFrequency 
		{
			get 
			{
				if (configTable.Contains(REPEATER_FREQ)) 
				{
					return (int)configTable[REPEATER_FREQ];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string RepeaterFrequencyString 
		{
			get 
			{
				if (configTable.Contains(REPEATER_FREQ)) 
				{
					switch ((int)configTable[REPEATER_FREQ]) 
					{
						case 0x00:
							return "Use Master (0)";
						case 0x01:
							return "Use Repeater (1)";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int MultiMasterSync 
		{
			get 
			{
				if (configTable.Contains(MULTIMASTER_SYNC)) 
				{
					return (int)configTable[MULTIMASTER_SYNC];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string MultiMasterSyncString 
		{
			get 
			{
				if (configTable.Contains(MULTIMASTER_SYNC)) 
				{
					switch ((int)configTable[MULTIMASTER_SYNC]) 
					{
						case 0x00:
							return "Enabled";
						case 255:
							return "Disabled";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int PPSEnableDelay 
		{
			get 
			{
				if (configTable.Contains(PPS_ENABLE)) 
				{
					return (int)configTable[PPS_ENABLE];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string PPSEnableDelayString 
		{
			get 
			{
				if (configTable.Contains(PPS_ENABLE)) 
				{
					switch ((int)configTable[PPS_ENABLE]) 
					{
						case 0x00:
							return "Enabled";
						case 255:
							return "Disabled";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int Diagnostics 
		{
			get {
				if (configTable.Contains(DIAGNOSTICS)) {
					return (int)configTable[DIAGNOSTICS];
				} else {
					return -1;
				}
			}
		}

		public string DiagnosticsString {
			get {
				if (configTable.Contains(DIAGNOSTICS)) {
					// 255 is disabled. Other values show one more than stored, as in
					// LowPowerModeString.
					if ((int)configTable[DIAGNOSTICS] == 255)  {
						return "Disabled";
					}
					else {
						return "Enabled (" + ((int)configTable[DIAGNOSTICS] + 1) + ")";
					}
				}
				else {
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int TXSubnetID 
		{
			get 
			{
				if (configTable.Contains(SUBNET_ID)) 
				{
					// Takes the upper four bits of SUBNET_ID, so 0x5A gives 5. RXSubnetID takes
					// the lower four bits of the same byte, giving 10.
					return (((int)configTable[SUBNET_ID] & 0xF0) >> 4);
				}
				else 
				{
					return -1;
				}
			}
		}

		public string TXSubnetIDString 
		{
			get 
			{
				if (configTable.Contains(SUBNET_ID)) 
				{
					return (((int)configTable[SUBNET_ID] & 0xF0) >> 4).ToString();
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int RXSubnetID
		{
			get 
			{
				if (configTable.Contains(SUBNET_ID)) 
				{
					return ((int)configTable[SUBNET_ID] & 0x0F);
				}
				else 
				{
					return -1;
				}
			}
		}

		public string RXSubnetIDString 
		{
			get 
			{
				if (configTable.Contains(SUBNET_ID)) 
				{
					return ((int)configTable[SUBNET_ID] & 0x0F).ToString();
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int RadioID 
		{
			get 
			{
				if (configTable.Contains(RADIO_ID_HIGH) && configTable.Contains(RADIO_ID_LOW)) 
				{
					// High * 256 + low, so 2 and 16 give 528.
					return (int)configTable[RADIO_ID_HIGH] * 256 + (int)configTable[RADIO_ID_LOW];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string RadioIDString 
		{
			get 
			{
				if (configTable.Contains(RADIO_ID_HIGH) && configTable.Contains(RADIO_ID_LOW)) 
				{
					return ((int)configTable[RADIO_ID_HIGH] * 256 + (int)configTable[RADIO_ID_LOW]).ToString();
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		/// <summary>
		/// The configured count stored in EEPROM. It is separate from NumRepeaters, which is the
		/// count reported in the last F8 packet.
		/// </summary>
		public int ConfigNumRepeaters 
		{
			get 
			{
				if (configTable.Contains(NUMBER_REPEATERS)) 
				{
					return (int)configTable[NUMBER_REPEATERS];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string ConfigNumRepeatersString 
		{
			get 
			{
				if (configTable.Contains(NUMBER_REPEATERS)) 
				{
					return ((int)configTable[NUMBER_REPEATERS]).ToString();
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int LocalAccess 
		{
			get 
			{
				if (configTable.Contains(LOCAL_ACCESS)) 
				{
					return (int)configTable[LOCAL_ACCESS];
				}
				else 
				{
					return -1;
				}
			}
		}

		public string LocalAccessString 
		{
			get 
			{
				if (configTable.Contains(LOCAL_ACCESS)) 
				{
					switch ((int)configTable[LOCAL_ACCESS]) 
					{
						case 0x00:
							return "Enabled";
						case 255:
							return "Disabled";
						default:
							return "Unknown";
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int XmitCurrent 
		{
			get {
				if (configTable.Contains(XMIT_CURRENT)) 
				{
					// Integer arithmetic scales the byte by 2060/255 and truncates. 128 gives
					// 263680 / 255 = 1034, and 255 gives 2060.
					return ((int)configTable[XMIT_CURRENT] * 2060) / 255;
				}
				else
				{
					return -1;
				}
			}
		}

		public double AveragePower 
		{
			get 
			{
				// The current is truncated to an int first, then multiplied by the voltage and
				// divided by 1000, so 13.6 * 1034 / 1000 = 14.0624. Returns -1 when the voltage is
				// exactly 0 or no current is stored.
				if(voltage!=0 && configTable.Contains(XMIT_CURRENT))
				{
					return (((voltage))*(((int)configTable[XMIT_CURRENT] * 2060) / 255)/1000);
				}
				else
				{
					return -1;
				}
			}
		}
		/// <summary>
		/// True once any update or successful XML load has marked the radio as heard from. Nothing
		/// sets it back to false.
		/// </summary>
		public bool Active 
		{
			get 
			{
				return _heardFrom;
			}
		}

		// HT Specific Info

		public int DistanceDelay 
		{
			get 
			{
				// Decoded only for HT900, the only type whose poll list includes DISTANCE_DELAY.
				if (radioType == RADIO_TYPE_HT900) 
				{
					if (configTable.Contains(DISTANCE_DELAY)) 
					{
						return (int)configTable[DISTANCE_DELAY];
					}
					else 
					{
						return -1;
					}
				}
				else 
				{
					return -1;
				}
			} 
		}

		public string DistanceDelayString 
		{
			get 
			{
				if (radioType == RADIO_TYPE_HT900) 
				{
					if (configTable.Contains(DISTANCE_DELAY)) 
					{
						return ((int)configTable[DISTANCE_DELAY]).ToString();
					}
					else 
					{
						return DEFAULT_NOVALUE_STRING;
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		public int Encryption 
		{
			get 
			{
				if (radioType == RADIO_TYPE_HT900) 
				{
					if (configTable.Contains(ENCRYPTION)) 
					{
						return (int)configTable[ENCRYPTION];
					}
					else 
					{
						return -1;
					}
				}
				else 
				{
					return -1;
				}
			}
		}

		public string EncryptionString 
		{
			get 
			{
				if (radioType == RADIO_TYPE_HT900) 
				{
					if (configTable.Contains(ENCRYPTION)) 
					{
						// Unmapped values show "--" here rather than "Unknown".
						switch ((int)configTable[ENCRYPTION]) 
						{
							case 0x00:
								return "Enabled";
							case 255:
								return "Disabled";
							default:
								return DEFAULT_NOVALUE_STRING;
						}
					}
					else 
					{
						return DEFAULT_NOVALUE_STRING;
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

		// New Diag welcome and Setup key info
		public int BreakToSetup {
			get {
				if (configTable.Contains(BREAK_TO_SETUP)) {
					return (int)configTable[BREAK_TO_SETUP];
				}
				else {
					return -1;
				}
			}
		}

		public string BreakToSetupString 
		{
			get 
			{
				if (configTable.Contains(BREAK_TO_SETUP)) 
				{
					// Codes 3, 2 and 0 are named. Code 1 and any other value show "--".
					switch ((int)configTable[BREAK_TO_SETUP]) 
					{
						case 0x03:
							return "Disabled";
						case 0x02:
							return "Break Enabled";
						case 0x00:
							return "Break w/cur baud";
						default:
							return DEFAULT_NOVALUE_STRING;
					}
				}
				else 
				{
					return DEFAULT_NOVALUE_STRING;
				}
			}
		}

        public string RadioNameString
        {
            get
            {
                // Builds the name from up to 20 consecutive addresses starting at RADIO_NAME_0,
                // one character per stored byte, and stops at the first address not yet in
                // configTable. A partly polled name therefore returns the part received so far.
                // Each byte becomes the char with that numeric code, so a stored 0 becomes a NUL
                // character in the text. The local variable name hides the field of the same name.
                bool radioNameContinue = true;

                System.Text.StringBuilder name = new System.Text.StringBuilder(20);
                int i = 0;

                while (i < 20 && radioNameContinue != false)
                {
                    if (configTable.Contains(RADIO_NAME_0 + i))
                    {
                        name.Append((char)(int)configTable[RADIO_NAME_0 + i]);
                        i++;
                    }
                    else
                    {
                        radioNameContinue = false;
                    }
                }
                return name.ToString();
            }
        }

		#endregion
	}
}
