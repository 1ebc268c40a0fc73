/*
 * Manages one link to a device, either a serial port or a TCP socket chosen by Mode, and saves its
 * settings (mode, COM port, IP address and port) as XML attributes. Callers set Mode and the
 * matching address fields, call Connect, then use SerialPort or Socket for I/O, with ErrorMessage
 * explaining a false return. Disconnect releases whichever object the current Mode names and
 * clears IsConnected.
 */
namespace Diagnostics
{
	using System;
	using System.Threading;
	using System.Windows.Forms;
	using System.Timers;
	using System.Security.Cryptography;
	using System.Net;
	using System.Net.Sockets;
	using System.IO;
	using C1.Win.C1Chart;
	using System.Xml;
	using Norlavik;

	public class ConnectionManager : Norlavik.IXmlPersister
	{
		#region Private Members
		private SerialNET.Port _serialPort;
		private System.Net.Sockets.Socket _socket;
		/// <summary>
		/// Set to true only when Connect finishes every step of a connect without throwing, and
		/// cleared by Disconnect; CleanUpSerial leaves it unchanged.
		/// </summary>
		private bool _connected = false;
		private ConnectionMode _mode = ConnectionMode.Serial;
		/// <summary>
		/// Default -1. Connect narrows this with a byte cast, so in an unchecked build -1 becomes
		/// 255 and 300 becomes 44.
		/// </summary>
		private int _comPort = -1;
		private string _ipAddress = "127.0.0.1";
		private int _ipPort = 13000;
        private string _errMsg = "Unknown error.";
		#endregion

		#region Constructor/Destructor
		public ConnectionManager()
		{
		}
		#endregion

		#region Public Methods (IXmlPersister)
		public string SaveToString()
		{
			return XmlIOHelper.SaveToString(this);
		}

		public void SaveToFile(string filename, bool zip, string zipPassword)
		{
			XmlIOHelper.SaveToFile(this, filename, zip, zipPassword);
		}

		public System.Xml.XmlElement SaveToElement(System.Xml.XmlDocument theDoc)
		{
			XmlElement e;

			e = theDoc.CreateElement("ConnectionManager");
			// Mode is written as its integer enum value, and LoadFromElement casts it back without
			// checking that it names a member.
			e.SetAttribute("Mode",((int)_mode).ToString());
			e.SetAttribute("ComPort",_comPort.ToString());
			e.SetAttribute("IPAddress",_ipAddress.ToString());
			e.SetAttribute("IPPort",_ipPort.ToString());

			return e;
		}

		public bool LoadFromString(string theXML)
		{
			return XmlIOHelper.LoadFromString(this,theXML);
		}

		public bool LoadFromFile(string filename, bool zip, string zipPassword)
		{
			return XmlIOHelper.LoadFromFile(this, filename, zip, zipPassword);
		}

		public bool LoadFromElement(System.Xml.XmlElement theElement)
		{
			try
			{
				// Mode changes only when the attribute is present. A non-numeric value throws, and
				// fields assigned before that keep their new values, so a false result can leave a
				// partial load.
				if(theElement.HasAttribute("Mode"))
				{
					_mode = (ConnectionMode)Convert.ToInt32(theElement.GetAttribute("Mode"));
				}
				XmlIOHelper.GetAttributeValue(theElement, "ComPort", ref _comPort);
				XmlIOHelper.GetAttributeValue(theElement, "IPAddress", ref _ipAddress);
				XmlIOHelper.GetAttributeValue(theElement, "IPPort", ref _ipPort);
				return true;
			}
			catch
			{
				return false;
			}
		}
		#endregion
		#region Public Properties
		public int ComPort
		{
			get
			{
				return(_comPort);
			}
			set
			{
				_comPort = value;
			}
		}

		public bool IsConnected
		{
			get
			{
				return _connected;
			}
		}

		public ConnectionMode Mode
		{
			get
			{
				return _mode;
			}
			set
			{
				_mode = value;
			}
		}

		public SerialNET.Port SerialPort
		{
			get
			{
				return _serialPort;
			}
		}

		/// <summary>
		/// Not checked here; Connect parses it. A null value makes SaveToElement throw when it
		/// calls ToString on it.
		/// </summary>
		public string IPAddress
		{
			get
			{
				return _ipAddress;
			}
			set
			{
				_ipAddress = value;
			}
		}

		public int IPPort
		{
			get
			{
				return _ipPort;
			}
			set
			{
				_ipPort = value;
			}
		}

		public Socket Socket
		{
			get
			{
				return _socket;
			}
		}
        public string ErrorMessage
        {
            get
            {
                return _errMsg;
            }
        }
		#endregion
		#region Public Methods
		public bool Connect(bool dio)
		{
			IPEndPoint newEndpoint;
			bool _returnValue = false;
			if(!_connected)
			{
				// Reset on each attempt. After a successful connect it keeps this text, so
				// ErrorMessage only describes a false return.
				_errMsg = "Unknown Error.";
				if(_mode == ConnectionMode.Serial)
				{
					// A port left from an earlier failed attempt or from CleanUpSerial is disabled
					// and disposed before a new one is made.
					if(_serialPort != null)
					{
						_serialPort.Enabled = false;
						_serialPort.Dispose();
					}

					_serialPort = new SerialNET.Port();
					_serialPort.BaudRate = 19200;
					_serialPort.ComPort = (byte)_comPort;

					try
					{
						// Opens at 19200, writes an empty string, closes, then reopens at 115200.
						// The link counts as up only if every one of these steps completes without
						// throwing.
						_serialPort.Enabled = true;
						_serialPort.Write("");
						_serialPort.Enabled = false;
						_serialPort.BaudRate = 115200;
						_serialPort.Enabled = true;
						_connected = true;
						_returnValue = _connected;
					}
					catch
					{
						// On failure the port object stays in _serialPort, and the next Connect
						// disposes it first.
						_errMsg = "Could not establish serial connection.  Please check physical connection and port number.";
						_connected = false;
						_returnValue = _connected;
					}
				}
				else if(_mode == ConnectionMode.IP)
				{
					newEndpoint = null;

					try
					{
						// IPAddress.Parse throws on a malformed or null address, and
						// Socket.Connect blocks until it connects or fails. Both failures reach
						// the catch below.
						newEndpoint = new IPEndPoint(System.Net.IPAddress.Parse(_ipAddress), _ipPort);
						_socket = new Socket(newEndpoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

						_socket.Connect(newEndpoint);
						_connected = true;
						_returnValue = _connected;
					}
					catch
					{
						// The socket is still null here when parsing failed before it was created.
						if(_socket != null)
						{
							_socket.Close();
						}
						_socket = null;
						_errMsg = "Could not establish TCP socket connection.  Check IP address and port number.";
						_connected = false;
						_returnValue = _connected;
					}
				}
				else
				{
					// Reached when Mode holds a value other than Serial or IP, for example an
					// unmatched integer loaded from XML.
					_errMsg = "Unhandled Connection Method Error.  Please contact Norlavik for support.";
					_connected = false;
					return _connected;
				}
			}
			else
			{
				// Returns the current flag, which is true here, so the caller sees success
				// although nothing new was opened.
				_errMsg = "Attempted to connect when already connected.  Please contact Norlavik for support.";
				return _connected;
			}
			return _returnValue;
		}

		public void Disconnect()
		{
			if(_connected)
			{
				// Branches on the current Mode, not the one used by Connect, so a Mode change made
				// while connected selects the other branch. Every non-Serial mode is handled as a
				// socket.
				if(_mode == ConnectionMode.Serial)
				{
					if(_serialPort != null)
					{
						if(_serialPort.Enabled)
						{
							_serialPort.Enabled = false;
						}
						_serialPort.Dispose();
                        Thread.Sleep(200);
						_serialPort = null;
					}
				}
				else
				{
					if(_socket != null)
					{
						_socket.Close();
						_socket = null;
					}
				}
				_connected = false;
			}
		}
		/// <summary>
		/// Disables, disposes and waits 200 ms like Disconnect, but leaves _serialPort set and
		/// IsConnected unchanged.
		/// </summary>
		public void CleanUpSerial()
		{
			if(_serialPort != null)
			{
                _serialPort.Enabled = false;
                _serialPort.Dispose();
                Thread.Sleep(200);
			}
		}
		#endregion
	}
}
