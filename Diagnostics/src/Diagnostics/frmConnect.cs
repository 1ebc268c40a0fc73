/*
 * Two-panel dialog that chooses how to reach the diagnostics network and then connects through the
 * supplied DiagNetwork. The constructor stacks the panels, loads the serial port list and the
 * stored IP settings, and selects the stored mode. From then on the mode and serial port handlers
 * write each change into the connection settings at once, while the IP address and port are stored
 * only when Next finds both valid. Next switches to the result panel and connects on the UI
 * thread; success shows a message briefly and closes, failure leaves the error shown until Back or
 * Cancel. Cancel does not undo a mode or port already stored.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Norlavik;

namespace Diagnostics
{
	/// <summary>
	/// Two-step connection dialog: pick serial or TCP/IP, then connect and show the outcome.
	/// Choices are written straight into _network.ConnectionManager.
	/// </summary>
	public class frmConnect : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panConnectMethod;
		private System.Windows.Forms.ComboBox cboSerialPort;
		private System.Windows.Forms.Panel pan_Connect;
		private System.Windows.Forms.Label lab_Connecting;
		private System.Windows.Forms.Label labIP;
		private System.Windows.Forms.Label labComPort;
		private System.Windows.Forms.Label labPlease;
		private System.Windows.Forms.Label labResults;
		private System.Windows.Forms.Label labPort;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet optConnectionMethod;
		/// <summary>
		/// Shared with the caller; every choice made here changes its ConnectionManager settings
		/// directly.
		/// </summary>
		private DiagNetwork _network;
		private System.Windows.Forms.TextBox txtIPAddress;
		private System.Windows.Forms.TextBox txtIPPort;
		private System.Windows.Forms.TextBox txtResults;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdBack;
		private System.Windows.Forms.Button cmdNext;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkClear;
		/// <summary>
		/// Port numbers in the order listed in cboSerialPort, used to turn a combo index back into
		/// a port number.
		/// </summary>
		private byte[] _portList;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmConnect( DiagNetwork network )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This must come before InitializeUI, which reads the connection settings from
			// _network.
			_network = network;
			InitializeUI();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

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
			this.chkClear = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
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
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdCancel.Location = new System.Drawing.Point(248, 208);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(80, 23);
			this.cmdCancel.TabIndex = 12;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdBack
			// 
			this.cmdBack.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.cmdBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdBack.Location = new System.Drawing.Point(72, 208);
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.Size = new System.Drawing.Size(80, 23);
			this.cmdBack.TabIndex = 11;
			this.cmdBack.Text = "<< Back";
			this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
			// 
			// cmdNext
			// 
			this.cmdNext.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.cmdNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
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
			this.panConnectMethod.Controls.Add(this.chkClear);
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
			// chkClear
			// 
			this.chkClear.Location = new System.Drawing.Point(32, 168);
			this.chkClear.Name = "chkClear";
			this.chkClear.Size = new System.Drawing.Size(280, 20);
			this.chkClear.TabIndex = 10;
			this.chkClear.Text = "Clear all existing results";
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
			this.cboSerialPort.SelectedIndexChanged += new System.EventHandler(this.cboSerialPort_SelectedIndexChanged);
			// 
			// labPlease
			// 
			this.labPlease.Location = new System.Drawing.Point(8, 8);
			this.labPlease.Name = "labPlease";
			this.labPlease.Size = new System.Drawing.Size(304, 16);
			this.labPlease.TabIndex = 1;
			this.labPlease.Text = "Please choose a method for connecting to your network:";
			// 
			// optConnectionMethod
			// 
			this.optConnectionMethod.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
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
			this.txtResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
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
			this.Text = "Connection Manager";
			this.panConnectMethod.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.optConnectionMethod)).EndInit();
			this.pan_Connect.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		private void InitializeUI()
		{
			// The designer puts pan_Connect at another spot. Moving both panels here stacks them,
			// so only one shows at a time.
			this.panConnectMethod.Left=8;
			this.panConnectMethod.Top=8;
			this.pan_Connect.Left=8;
			this.pan_Connect.Top=8;
			// The dialog always opens on the method panel, with Back disabled.
			ShowMethodPanel();

			// Option item order must match ConnectionMode values: index 0 is serial, index 1 is
			// TCP/IP.
			optConnectionMethod.CheckedIndex = (int)_network.ConnectionManager.Mode;

			LoadCOMPorts();
			LoadIP();
		}

		private void ShowMethodPanel()
		{
			this.panConnectMethod.Visible=true;
			this.pan_Connect.Visible=false;
			this.cmdBack.Enabled=false;
			this.cmdNext.Enabled=true;
		}

		private void ShowConnectPanel()
		{
			this.panConnectMethod.Visible=false;
			this.pan_Connect.Visible=true;
			// Results from an earlier attempt are cleared each time the connect panel is shown.
			this.txtResults.Clear();
			this.cmdBack.Enabled=true;
			this.cmdNext.Enabled=false;
		}

		private void LoadCOMPorts()
		{
			// The list is read once, so ports that appear later are not offered until the dialog
			// is opened again.
			_portList = SerialNET.Port.List;
			for( int i=0; i<_portList.Length; i++ )
			{
				// Items go in _portList order, so a combo index is also a _portList index.
				cboSerialPort.Items.Add( "COM " + _portList[i] );
			}

			// With no ports the combo stays empty and the stored ComPort is left unchanged.
			if( _portList.Length >0 )
			{
				// A negative ComPort means none was chosen, so the first listed port is used.
				if( _network.ConnectionManager.ComPort >-1 )
				{
					// Every entry is compared, so if a port number appeared twice the last match
					// would be selected.
					for( int i=0; i<_portList.Length; i++ )
					{
						if( _network.ConnectionManager.ComPort == _portList[i] )
						{
							// Setting SelectedIndex raises cboSerialPort_SelectedIndexChanged,
							// which stores the same port back into the settings.
							cboSerialPort.SelectedIndex = i;
						}
					}

					// If the saved port is no longer present, fall back to the first port and save
					// it.
					if( cboSerialPort.SelectedIndex == -1 ) //current port not found
					{
						cboSerialPort.SelectedIndex = 0;
						_network.ConnectionManager.ComPort = _portList[0];
					}
				}
				else
				{
					// Example: a stored ComPort of -1 with ports 1 and 3 listed selects COM 1 and
					// stores port 1.
					cboSerialPort.SelectedIndex = 0;
					_network.ConnectionManager.ComPort = _portList[0];
				}
			}
		}

		private void LoadIP()
		{
			// The address is shown as stored; it is checked only on keystrokes and when Next is
			// clicked.
			this.txtIPAddress.Text = _network.ConnectionManager.IPAddress;
			this.txtIPPort.Text = _network.ConnectionManager.IPPort.ToString();
		}
		private void cboSerialPort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBox cbo = (ComboBox)sender;
			_network.ConnectionManager.ComPort = _portList[cbo.SelectedIndex];
		}

		private void optConnectionMethod_ValueChanged(object sender, System.EventArgs e)
		{
			Infragistics.Win.UltraWinEditors.UltraOptionSet opt = (Infragistics.Win.UltraWinEditors.UltraOptionSet) sender; 
			// The mode is stored the moment the option changes, before Next and even if the dialog
			// is later cancelled.
			_network.ConnectionManager.Mode = (ConnectionMode)opt.CheckedIndex;

			if( opt.CheckedIndex == 0 )
			{
				this.txtIPAddress.Enabled=false;
				this.txtIPPort.Enabled=false;
				this.cboSerialPort.Enabled=true;
				// A bad address typed in TCP/IP mode disabled Next; the serial port needs no check.
				this.cmdNext.Enabled=true;
			}
			else
			{
				this.txtIPAddress.Enabled=true;
				this.txtIPPort.Enabled=true;
				// Next is left as it was; the address and port keystroke handlers and
				// cmdNext_Click decide whether TCP/IP can proceed.
				this.cboSerialPort.Enabled=false;
			}
		}

		private void cmdBack_Click(object sender, System.EventArgs e)
		{
			ShowMethodPanel();
		}

		private void cmdNext_Click(object sender, System.EventArgs e)
		{
			bool goodToGo = false;

			//****make sure the ip and ports are valid...****
			if( _network.ConnectionManager.Mode == ConnectionMode.IP )
			{
				// Single & makes both validators run even when the address already fails.
				if( Norlavik.Validator.IsValidIPAddress( this.txtIPAddress ) &
					Norlavik.Validator.IsValidIPPort( this.txtIPPort ) )
				{
					goodToGo = true;
					// The IP settings are stored only when both fields pass; otherwise nothing is
					// stored and the method panel stays up.
					_network.ConnectionManager.IPAddress = this.txtIPAddress.Text;
					_network.ConnectionManager.IPPort = Convert.ToInt32(this.txtIPPort.Text);
				}
			}
			else
			{
				// Serial mode needs no check here; the combo handler already stored the port.
				goodToGo = true;
			}

			if( goodToGo )
			{
				ShowConnectPanel();
				// Connect blocks the UI thread, so paint the connect panel first.
				this.Refresh();
				Connect();
			}
		}

		private void Connect()
		{
			//*******If the clearing checkbox is checked, clear the results...***
			if( chkClear.Checked )
			{
				// Results are cleared before the attempt, so they are gone even if the connection
				// then fails.
				_network.ClearResults();
			}
			//***********connect to the network......***
			if( _network.Connect( false ) )
			{
				this.txtResults.Text = "Connection succeeded.";
				this.Refresh();
				// This blocks the UI thread, so the text is painted before the pause.
				System.Threading.Thread.Sleep( 500 ); //sleep half a second so user
																						//can see the results.
				this.Close();
			}
			else
			{
				// On failure the dialog stays open, and Back returns to the method panel.
				this.txtResults.Text = "Connection failed.  " + _network.ConnectionManager.ErrorMessage;
				this.Refresh();
			}
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void txtIPAddress_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			bool valid = Validator.IsValidIPAddress( this.txtIPAddress );
			// Each box enables Next by its own check only. cmdNext_Click checks both again.
			this.cmdNext.Enabled = valid;
		}

		private void txtIPPort_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Example: with an invalid address, a keystroke in a valid port box enables Next, but
			// clicking it still rejects the address.
			bool valid = Validator.IsValidIPPort( this.txtIPPort );
			this.cmdNext.Enabled = valid;
		}
	}
}
