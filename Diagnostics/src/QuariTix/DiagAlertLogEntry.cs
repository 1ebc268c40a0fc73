/*
 * Read-only log record of one alert. The constructor stamps local time and stores the id, name,
 * message and an integer type code, which AlertTypeString turns into a label using the ALERT_
 * constants.
 */
namespace QuariTix {
	using System;

	public class DiagAlertLogEntry {
		#region Constants
		public const int ALERT_SIGNAL = 1;
		public const int ALERT_NOISE = 2;
		public const int ALERT_MARGIN = 3;
		public const int ALERT_RESPONSE = 4;
		public const int ALERT_VOLTAGE = 5;
		public const int ALERT_VSWR = 6;
		public const int ALERT_DECODE = 7;
		public const int ALERT_OTHER = 99;
		#endregion

		#region Private Members
		private DateTime _timeStamp;
		private string _message;
		private int _alertType;
		private int _id;
		private string _name;
		#endregion

		#region Constructor/Destructor
		public DiagAlertLogEntry(int id, string name, string message, int alertType) {
			// Local time taken when the entry object is built.
			_timeStamp = DateTime.Now;
			_message = message;
			_alertType = alertType;
			_id = id;
			_name = name;
		}
		#endregion
		#region Public Properties
		public DateTime TimeStamp {
			get {
				return _timeStamp;
			}
		}

		public string Message {
			get {
				return _message;
			}
		}

		public int AlertType {
			get {
				return _alertType;
			}
		}

		public int ID {
			get {
				return _id;
			}
		}

		public string IDString {
			get {
				string theString = _id.ToString();
				// Inserts a dash after the third character, so 123456 gives "123-456" and -1234
				// gives "-12-34". An id with fewer than three characters, such as 12, makes Insert
				// throw ArgumentOutOfRangeException.
				return (theString.Insert(3, "-"));
			}
		}

		public string AlertTypeString {
			get {
				switch (_alertType) {
					case ALERT_SIGNAL:
						return "SIGNAL";
					case ALERT_NOISE:
						return "NOISE";
					case ALERT_MARGIN:
						return "MARGIN";
					case ALERT_RESPONSE:
						return "RESPONSE";
					case ALERT_VOLTAGE:
						return "VOLTAGE";
					case ALERT_VSWR:
						return "VSWR";
					case ALERT_DECODE:
						return "DECODE";
					// Any code outside 1 to 7, including ALERT_OTHER (99), gives OTHER.
					default:
						return "OTHER";
				}
			}
		}
		public string Name {
			get {
				// A null name reads back as an empty string.
				if (_name != null) {
					return (_name);
				} else {
					return "";
				}
			}
		}
		#endregion
	}
}
