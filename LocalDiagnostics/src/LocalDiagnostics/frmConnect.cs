/*
 * Runs a two-page dialog that picks a serial or TCP link to a radio and opens it. InitializeUI
 * shows the method page, selects serial and fills the COM list and TCP defaults. Next checks the
 * TCP fields in TCP mode, switches to the connect page and calls Connect, which uses doConnect. On
 * success the dialog closes and the open port or socket stays available through the public
 * properties. Cancel releases the serial port and sets Canceled. Dispose releases the port only
 * when no connection was made.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO.Ports;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SerialNET;

using Norlavik;

namespace LocalDiagnostics
{
	/// <summary>
	/// Summary description for frmConnect.
	/// </summary>
	public class frmConnect : System.Windows.Forms.Form
	{
		#region Global Variables
		private const string			IPADDRESS		= "127.0.0.1";
		private const string			TCPPORT			= "3001";

		public const int				CONNECTION_MODE_SERIAL	= 0;
		public const int				CONNECTION_MODE_IP		= 1;

		/// <summary>
		/// Set from the option set's CheckedIndex, so these values must follow the item order, with
		/// Serial Port first and TCP/IP second.
		/// </summary>
		private int						_connectionMode = CONNECTION_MODE_SERIAL;

		private System.Windows.Forms.Panel panConnectMethod;
		private System.Windows.Forms.ComboBox cboSerialPort;
		private System.Windows.Forms.Panel pan_Connect;
		private System.Windows.Forms.Label lab_Connecting;
		private System.Windows.Forms.Label labIP;
		private System.Windows.Forms.Label labComPort;
		private System.Windows.Forms.Label labPlease;
		private System.Windows.Forms.Label labResults;
		private System.Windows.Forms.TextBox txtIPAddress;
		private System.Windows.Forms.TextBox txtIPPort;
		private System.Windows.Forms.TextBox txtResults;
		private System.Windows.Forms.Label labPort;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdBack;
		private System.Windows.Forms.Button cmdNext;

		private byte[] 							_portList;
		private int								_portNumber;
		private string							_ipAddress;
		private int								_tcpPort;

		/// <summary>
		/// Once true, Dispose leaves _port alone, so a connected serial port outlives this form for
		/// the caller.
		/// </summary>
		private bool							_connected		= false;
		private bool							_canceled		= false;
		private SerialNET.Port					_port;
		private System.Net.Sockets.Socket		_socket;

		private Infragistics.Win.UltraWinEditors.UltraOptionSet optConnectionMethod;

		private const int						DIAGNOSTICS_BAUD 		= 115200;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion Global Variables

		#region Constructors
		public frmConnect()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent because it sets properties on the controls that
			// method creates.
			InitializeUI();
		}
		#endregion Constructors

		#region Destructors
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			// A connected port is handed on through SerialPort, so only an unused one is released
			// here, followed by a 200 ms pause.
			if (_port != null && !_connected) 
			{
				_port.Dispose();
				Thread.Sleep(200);
			}
			base.Dispose( disposing );
		}
		#endregion Destructors

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdBack = new System.Windows.Forms.Button();
			this.cmdNext = new System.Windows.Forms.Button();
			this.panConnectMethod = new System.Windows.Forms.Panel();
			this.labPort = new System.Windows.Forms.Label();
			this.labIP = new System.Windows.Forms.Label();
			this.labComPort = new System.Windows.Forms.Label();
			this.txtIPPort = new System.Windows.Forms.TextBox();
			this.txtIPAddress = new System.Windows.Forms.TextBox();
			this.cboSerialPort = new System.Windows.Forms.ComboBox();
			this.labPlease = new System.Windows.Forms.Label();
			this.optConnectionMethod = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.pan_Connect = new System.Windows.Forms.Panel();
			this.labResults = new System.Windows.Forms.Label();
			this.txtResults = new System.Windows.Forms.TextBox();
			this.lab_Connecting = new System.Windows.Forms.Label();
			this.panConnectMethod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.optConnectionMethod)).BeginInit();
			this.pan_Connect.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdCancel.Location = new System.Drawing.Point(248, 208);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(80, 23);
			this.cmdCancel.TabIndex = 12;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdBack
			// 
			this.cmdBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdBack.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdBack.Location = new System.Drawing.Point(72, 208);
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.Size = new System.Drawing.Size(80, 23);
			this.cmdBack.TabIndex = 11;
			this.cmdBack.Text = "<< Back";
			this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
			// 
			// cmdNext
			// 
			this.cmdNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdNext.Location = new System.Drawing.Point(160, 208);
			this.cmdNext.Name = "cmdNext";
			this.cmdNext.Size = new System.Drawing.Size(80, 23);
			this.cmdNext.TabIndex = 10;
			this.cmdNext.Text = "Next >>";
			this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
			// 
			// panConnectMethod
			// 
			this.panConnectMethod.BackColor = System.Drawing.Color.White;
			this.panConnectMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panConnectMethod.Controls.Add(this.labPort);
			this.panConnectMethod.Controls.Add(this.labIP);
			this.panConnectMethod.Controls.Add(this.labComPort);
			this.panConnectMethod.Controls.Add(this.txtIPPort);
			this.panConnectMethod.Controls.Add(this.txtIPAddress);
			this.panConnectMethod.Controls.Add(this.cboSerialPort);
			this.panConnectMethod.Controls.Add(this.labPlease);
			this.panConnectMethod.Controls.Add(this.optConnectionMethod);
			this.panConnectMethod.Location = new System.Drawing.Point(8, 8);
			this.panConnectMethod.Name = "panConnectMethod";
			this.panConnectMethod.Size = new System.Drawing.Size(320, 192);
			this.panConnectMethod.TabIndex = 14;
			// 
			// labPort
			// 
			this.labPort.Location = new System.Drawing.Point(88, 140);
			this.labPort.Name = "labPort";
			this.labPort.Size = new System.Drawing.Size(32, 16);
			this.labPort.TabIndex = 9;
			this.labPort.Text = "Port";
			// 
			// labIP
			// 
			this.labIP.Location = new System.Drawing.Point(56, 116);
			this.labIP.Name = "labIP";
			this.labIP.Size = new System.Drawing.Size(61, 16);
			this.labIP.TabIndex = 8;
			this.labIP.Text = "IP Address";
			// 
			// labComPort
			// 
			this.labComPort.Location = new System.Drawing.Point(56, 60);
			this.labComPort.Name = "labComPort";
			this.labComPort.Size = new System.Drawing.Size(61, 16);
			this.labComPort.TabIndex = 7;
			this.labComPort.Text = "COM Port";
			// 
			// txtIPPort
			// 
			this.txtIPPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtIPPort.Location = new System.Drawing.Point(120, 136);
			this.txtIPPort.Name = "txtIPPort";
			this.txtIPPort.Size = new System.Drawing.Size(40, 20);
			this.txtIPPort.TabIndex = 6;
			this.txtIPPort.Text = "1300";
			this.txtIPPort.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIPPort_KeyUp);
			// 
			// txtIPAddress
			// 
			this.txtIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtIPAddress.Location = new System.Drawing.Point(120, 112);
			this.txtIPAddress.Name = "txtIPAddress";
			this.txtIPAddress.Size = new System.Drawing.Size(120, 20);
			this.txtIPAddress.TabIndex = 5;
			this.txtIPAddress.Text = "203.0.113.10";
			this.txtIPAddress.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIPAddress_KeyUp);
			// 
			// cboSerialPort
			// 
			this.cboSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSerialPort.Location = new System.Drawing.Point(120, 56);
			this.cboSerialPort.Name = "cboSerialPort";
			this.cboSerialPort.Size = new System.Drawing.Size(64, 21);
			this.cboSerialPort.TabIndex = 4;			
			// 
			// labPlease
			// 
			this.labPlease.Location = new System.Drawing.Point(8, 8);
			this.labPlease.Name = "labPlease";
			this.labPlease.Size = new System.Drawing.Size(304, 16);
			this.labPlease.TabIndex = 1;
			this.labPlease.Text = "Please choose a method for connecting to your radio:";
			// 
			// optConnectionMethod
			// 
			this.optConnectionMethod.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.optConnectionMethod.ItemAppearance = appearance1;
			valueListItem1.DataValue = 0;
			valueListItem1.DisplayText = "Serial Port";
			valueListItem2.DataValue = 1;
			valueListItem2.DisplayText = "TCP/IP";
			this.optConnectionMethod.Items.Add(valueListItem1);
			this.optConnectionMethod.Items.Add(valueListItem2);
			this.optConnectionMethod.ItemSpacingVertical = 40;
			this.optConnectionMethod.Location = new System.Drawing.Point(32, 16);
			this.optConnectionMethod.Name = "optConnectionMethod";
			this.optConnectionMethod.Size = new System.Drawing.Size(72, 160);
			this.optConnectionMethod.TabIndex = 3;
			this.optConnectionMethod.ValueChanged += new System.EventHandler(this.optConnectionMethod_ValueChanged);
			// 
			// pan_Connect
			// 
			this.pan_Connect.BackColor = System.Drawing.Color.White;
			this.pan_Connect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Connect.Controls.Add(this.labResults);
			this.pan_Connect.Controls.Add(this.txtResults);
			this.pan_Connect.Controls.Add(this.lab_Connecting);
			this.pan_Connect.Location = new System.Drawing.Point(48, 16);
			this.pan_Connect.Name = "pan_Connect";
			this.pan_Connect.Size = new System.Drawing.Size(320, 192);
			this.pan_Connect.TabIndex = 15;
			// 
			// labResults
			// 
			this.labResults.Location = new System.Drawing.Point(8, 56);
			this.labResults.Name = "labResults";
			this.labResults.Size = new System.Drawing.Size(80, 16);
			this.labResults.TabIndex = 2;
			this.labResults.Text = "Results";
			// 
			// txtResults
			// 
			this.txtResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtResults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtResults.Location = new System.Drawing.Point(8, 72);
			this.txtResults.Multiline = true;
			this.txtResults.Name = "txtResults";
			this.txtResults.Size = new System.Drawing.Size(304, 112);
			this.txtResults.TabIndex = 1;
			this.txtResults.Text = "";
			// 
			// lab_Connecting
			// 
			this.lab_Connecting.Location = new System.Drawing.Point(8, 16);
			this.lab_Connecting.Name = "lab_Connecting";
			this.lab_Connecting.Size = new System.Drawing.Size(272, 24);
			this.lab_Connecting.TabIndex = 0;
			this.lab_Connecting.Text = "Connecting....";
			// 
			// frmConnect
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(338, 240);
			this.ControlBox = false;
			this.Controls.Add(this.panConnectMethod);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdBack);
			this.Controls.Add(this.cmdNext);
			this.Controls.Add(this.pan_Connect);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmConnect";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Connect to Radio";
			this.panConnectMethod.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.optConnectionMethod)).EndInit();
			this.pan_Connect.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void InitializeUI()
		{
			// Both panels share one position, so visibility alone decides which page is seen.
			panConnectMethod.Left	= 8;
			panConnectMethod.Top	= 8;
			pan_Connect.Left		= 8;
			pan_Connect.Top			= 8;

			ShowMethodPanel();

			optConnectionMethod.CheckedIndex = CONNECTION_MODE_SERIAL;
			
			LoadCOMPorts();
			LoadIP();
		}

		private void ShowMethodPanel()
		{
			panConnectMethod.Visible	= true;
			pan_Connect.Visible			= false;
			cmdBack.Enabled				= false;
			cmdNext.Enabled				= true;		
		}

		private void ShowConnectPanel()
		{
			panConnectMethod.Visible	= false;
			pan_Connect.Visible			= true;
			txtResults.Clear();
			cmdBack.Enabled				= true;
			cmdNext.Enabled				= false;
		}

		private void LoadCOMPorts()
		{
			SerialNET.License license	= new SerialNET.License();
			license.LicenseKey	= "YOUR-SERIALNET-LICENSE-KEY";
			
			_port			= new Port();
			// The port object is made in both modes; after a TCP connection succeeds, Connect
			// disables and disposes it.
			_portList		= Port.List;

			for (int i = 0; i < _portList.Length; i++)
				cboSerialPort.Items.Add("COM " + _portList[i]);

			// With no ports the list stays empty and _portNumber stays 0; doConnect's lookup with
			// index -1 then throws and is caught as a failed connection.
			if (_portList.Length > 0)
			{
				cboSerialPort.SelectedIndex = 0;
				_portNumber					= _portList[cboSerialPort.SelectedIndex];
			}

			_port.BaudRate = DIAGNOSTICS_BAUD;
		}

		private void LoadIP()
		{
			txtIPAddress.Text		= IPADDRESS;
			txtIPPort.Text			= TCPPORT;
		}

		private void optConnectionMethod_ValueChanged(object sender, EventArgs e)
		{
			Infragistics.Win.UltraWinEditors.UltraOptionSet opt = (Infragistics.Win.UltraWinEditors.UltraOptionSet)sender;

			_connectionMode	= opt.CheckedIndex;

			// Any index other than serial is treated as TCP when enabling inputs.
			if (opt.CheckedIndex == CONNECTION_MODE_SERIAL)
			{
				txtIPAddress.Enabled	= false;
				txtIPPort.Enabled		= false;
				cboSerialPort.Enabled	= true;
			}
			else
			{
				txtIPAddress.Enabled	= true;
				txtIPPort.Enabled		= true;
				cboSerialPort.Enabled	= false;
			}
		}

		private void cmdBack_Click(object sender, System.EventArgs e)
		{
			ShowMethodPanel();		
		}

		private void cmdNext_Click(object sender, System.EventArgs e)
		{
			bool		paramsOk	= false;

			if (_connectionMode == CONNECTION_MODE_IP)
			{
				// The single & runs both checks even when the first one fails.
				if (Validator.IsValidIPAddress(txtIPAddress) & Validator.IsValidIPPort(txtIPPort))
				{
					paramsOk		= true;
					_ipAddress		= txtIPAddress.Text;
					_tcpPort		= Convert.ToInt32(txtIPPort.Text);
				}
			}
			else
				paramsOk = true;

			if (paramsOk)
			{
				ShowConnectPanel();
				// Repaints the connect page before Connect blocks the UI thread.
				Refresh();
				Connect();				
			}
		}

		private void Connect()
		{
			if (doConnect())
			{
				txtResults.Text	= "Connection succeeded.";
				Refresh();
				if (_connectionMode == CONNECTION_MODE_IP)
				{
					// In TCP mode the serial port is not needed, so SerialPort then returns a
					// disposed object.
					_port.Enabled	= false;
					_port.Dispose();
				}
				// Keeps the success text on screen for half a second before the dialog closes.
				Thread.Sleep(500);
				Close();
			}
			else
			{
				txtResults.Text = "Connection failed.  ";
				Refresh();
			}
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{	
			if (_port != null)
			{
				_port.Dispose();
				Thread.Sleep(200);
			}
			
			_canceled = true;
			Close();
		}

		private void txtIPAddress_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			bool ok			= Validator.IsValidIPAddress(txtIPAddress);

			// Only the edited box is checked here, so Next may be enabled while the other box is
			// invalid; cmdNext_Click checks both again.
			cmdNext.Enabled = ok;
		}

		private void txtIPPort_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			bool ok			= Validator.IsValidIPPort(txtIPPort);

			cmdNext.Enabled = ok;
		}

		#region Public Properties
		public bool Canceled
		{
			get { return _canceled; }
		}

		public bool Connected
		{
			get { return _connected; }
		}

		public string IPAddress
		{
			get { return _ipAddress; }
		}

		public int TCPPort
		{
			get { return _tcpPort; }
		}

		public int SerialPortNumber
		{
			get { return _portNumber; }
		}

		public int ConnectionMode
		{
			get { return _connectionMode; }
		}

		public SerialNET.Port SerialPort
		{
			get { return _port; }
		}

		public System.Net.Sockets.Socket TCPSocket
		{
			get { return _socket; }
		}
		#endregion Public Properties

		#region Private Methods 
		private bool doConnect()
		{
			IPEndPoint endPoint;
			
			if (_connectionMode == CONNECTION_MODE_SERIAL)
			{
				try
				{
					// Read from the current selection, so a port changed after loading is used.
					_portNumber = _portList[cboSerialPort.SelectedIndex];
			
					_port.ComPort	= _portNumber;
					// temporarily set port to client mode baud rate
					// in order to wakeup the node
					_port.BaudRate = 19200; 
					// Open, an empty write and close at the lower rate come first, then the reopen
					// at DIAGNOSTICS_BAUD, so a success leaves the port open at 115200.
					_port.Enabled	= true;
					_port.Write("");
					_port.Enabled	= false;
					_port.BaudRate = DIAGNOSTICS_BAUD;
					_port.Enabled	= true;
			
					_connected = true;
					return true;
				}

				catch (Exception)
				{
					// The port is not left open at the wake-up baud rate.
					_port.Enabled	= false;
					_connected = false;
					return false;
				}
			}

			else if (_connectionMode == CONNECTION_MODE_IP)
			{
				endPoint	= null;
				
				try
				{
					endPoint = new IPEndPoint(System.Net.IPAddress.Parse(_ipAddress), _tcpPort);

					_socket = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
					_socket.Connect(endPoint);
					_connected = true;
					return true;
				}

				catch (Exception)
				{
					// A socket created before Connect threw is closed and cleared, so TCPSocket
					// returns null after a failure.
					if (_socket != null)
						_socket.Close();
					_socket = null;
					return false;
				}
			}
			else
			{
				// Reached only for a mode other than serial or TCP.
				_connected = false;
				return false;
			}
		}
		#endregion Private Methods 
	}
}
