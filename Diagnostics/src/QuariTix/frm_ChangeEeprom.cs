/*
 * Drives a dialog that rewrites one configuration parameter in a remote radio's EEPROM. The caller
 * first passes a parameter code, a radio id, the shared results map, the poller and the parser to
 * initializeChange. That method loads the radio from the map, shows its id and name, and fills the
 * value combo boxes with the choices and the current setting. Pressing Change turns the selection
 * into one or two ChangeQueueItem register writes and hands them to a new EepromChanger built on
 * the same parser and poller. A 200 ms timer then copies the changer's State into _state, updates
 * the status label, and leaves only Close enabled once a final state is reached.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuariTix
{
	/// <summary>
	/// Summary description for frm_ChangeEeprom.
	/// </summary>
	public class frm_ChangeEeprom : System.Windows.Forms.Form
	{
		#region Constants
		/// <summary>
		/// Values for the _state progress field, which is driven by button_change_Click and the
		/// timer. STATUS_IDLE also serves as the _status value reported for a dialog that is ready
		/// to send a change.
		/// </summary>
		public const int STATUS_IDLE = 10;
		public const int STATUS_CHANGE_STARTED = 20;
		public const int STATUS_CHANGE_SUCCESS = 30;
		public const int STATUS_CHANGE_FAIL = 40;
		/// <summary>
		/// Parameter codes accepted as changeParameter by initializeChange and mapped by
		/// getParameterName and getCurrentValueString. button_change_Click translates each one into
		/// a Radio register identifier for the queued write. BAUD_RATE_HIGH and BAUD_RATE_LOW
		/// select the same two-byte write.
		/// </summary>
		public const int SUBNET_ID = 100;
		public const int BAUD_RATE_HIGH = 101;
		public const int BAUD_RATE_LOW = 102;
		public const int RS232_MODE = 103;
		public const int SERIAL_INTERFACE = 104;
		public const int FLOW_CONTROL = 105;
		public const int SETUP_PORT = 106;
		public const int XMIT_POWER = 107;
		public const int RETRY_TIMEOUT = 108;
		public const int RETRY_ODDS = 109;
		public const int MAX_SLAVE_RETRY = 110;
		public const int SLAVE_REPEATER = 111;
		public const int MODEM_MODE = 112;
		public const int MASTER_PACKET_REPEAT = 113;
		public const int HIGH_NOISE = 114;
		public const int REMOTE_LED = 115;
		public const int REPEATER_FREQUENCY = 116;
		public const int FREQUENCY_KEY = 117;
		public const int NETWORK_ID_LOW = 118;
		public const int NETWORK_ID_HIGH = 119;
		/// <summary>
		/// Values for _status that share numbers with the progress values above. STATUS_ACTIVE
		/// equals STATUS_IDLE (10) and STATUS_INACTIVE equals STATUS_CHANGE_STARTED (20), so a
		/// caller reading Status after Dispose sees 20.
		/// </summary>
		public const int STATUS_ACTIVE = 10;
		public const int STATUS_INACTIVE = 20;
		#endregion
		#region Windows Control Members
		/// <summary>
		/// Change is disabled as soon as it is clicked. Only the timer re-enables Cancel,
		/// relabelled Close, once a final state is reached.
		/// </summary>
		private System.Windows.Forms.Button button_change;
		private System.Windows.Forms.Button button_cancel;
		#endregion 

		#region Class Members
		// The components Member is needed by the Windows Form Designer 
		private System.ComponentModel.IContainer components;
		// The status of the dialog
		private int _status;
		// The state of the dialog -as opposed to the status as implemented here
		private int _state;
		// The id of the radio being changed
		private int _id;
		// The name of the radio
		private string _name;
		// The parameter that we are changing
		private int _changeParameter;
		// The resultsMap 
		private Hashtable _resultsMap;
		// The current poller
		private DiagPoller _thePoller;
		// THe current parser
		private DiagParser _theParser;
		// The current radio object
		private Radio _theRadio;
		/// <summary>
		/// Ticks every 200 ms from construction. It is created inside the components container, so
		/// disposing components also stops it.
		/// </summary>
		private System.Windows.Forms.Timer timer_stateManager;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label_radioName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label_radioId;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label_parameterName;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Single-value selector used for every parameter except SUBNET_ID. Each item is a
		/// ChangeItem whose IntValue is the raw value written to the radio, not the displayed text.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox_newValue;
		private System.Windows.Forms.Label label_newValuePrompt;
		private System.Windows.Forms.Label label_rxSubnet;
		private System.Windows.Forms.Label label_txSubnet;
		/// <summary>
		/// Shown only for SUBNET_ID. comboBox_newValue2a is set from the RX subnet and
		/// comboBox_newValue2b from the TX subnet; both offer 0 to 15, so each fits in one nibble.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox_newValue2b;
		private System.Windows.Forms.ComboBox comboBox_newValue2a;
		private System.Windows.Forms.Label label_changeStatus;
		private Infragistics.Win.Misc.UltraGroupBox grpStatus;
		private System.Windows.Forms.Label label4;
		// The changer object that is used to change the eeprom
		private EepromChanger _changer;
		/// <summary>
		/// Empty until the radio id label has been clicked three times while editing transmit
		/// power. It then shows MAX to mark that 0xFF will be written in place of the selected
		/// level.
		/// </summary>
		private System.Windows.Forms.Label label_maxPowerFlag;
		// Counts clicks on the radio id, used to unlock max power
		private int _clickCount;
		// Is max power toggled?
		private bool _maxPowerAllowed = false;
		#endregion 

		#region Debug flags
		/// <summary>
		/// When true, Dispose, the power-level matching in initializeChange and the max power
		/// unlock write trace lines to the console.
		/// </summary>
		private bool debug = false;
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public frm_ChangeEeprom()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Status is active, but the shell controls what can be done with it
			_status = STATUS_IDLE;

			// State is idle
			_state = STATUS_IDLE;

			// Start the state timer
			timer_stateManager.Enabled = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Runs both from the framework and from button_cancel_Click. Once _status is inactive,
			// button_change_Click takes its failure branch instead of starting a change. Dropping
			// the changer reference means a later tick no longer reads a changer state.
			if( disposing )
			{
				if( debug ){ Console.WriteLine("Change Eeprom form Dispose Called"); }
				_status = STATUS_INACTIVE;

				// Destroy Changer
				if( _changer != null )
				{
					_changer = null;
				}

				if (components != null) 
				{
					// The container holds the state timer, so this halts further polling.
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frm_ChangeEeprom));
			this.button_change = new System.Windows.Forms.Button();
			this.button_cancel = new System.Windows.Forms.Button();
			this.timer_stateManager = new System.Windows.Forms.Timer(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.grpStatus = new Infragistics.Win.Misc.UltraGroupBox();
			this.label_changeStatus = new System.Windows.Forms.Label();
			this.comboBox_newValue2b = new System.Windows.Forms.ComboBox();
			this.comboBox_newValue2a = new System.Windows.Forms.ComboBox();
			this.label_rxSubnet = new System.Windows.Forms.Label();
			this.label_txSubnet = new System.Windows.Forms.Label();
			this.comboBox_newValue = new System.Windows.Forms.ComboBox();
			this.label_newValuePrompt = new System.Windows.Forms.Label();
			this.label_radioName = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label_radioId = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label_parameterName = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label_maxPowerFlag = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpStatus)).BeginInit();
			this.grpStatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_change
			// 
			this.button_change.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_change.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button_change.Location = new System.Drawing.Point(240, 264);
			this.button_change.Name = "button_change";
			this.button_change.Size = new System.Drawing.Size(80, 24);
			this.button_change.TabIndex = 6;
			this.button_change.Text = "Change";
			this.button_change.Click += new System.EventHandler(this.button_change_Click);
			// 
			// button_cancel
			// 
			this.button_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button_cancel.Location = new System.Drawing.Point(328, 264);
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.Size = new System.Drawing.Size(80, 24);
			this.button_cancel.TabIndex = 8;
			this.button_cancel.Text = "Cancel";
			this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
			// 
			// timer_stateManager
			// 
			this.timer_stateManager.Interval = 200;
			this.timer_stateManager.Tick += new System.EventHandler(this.timer_stateManager_Tick);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.label_maxPowerFlag);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.grpStatus);
			this.panel1.Controls.Add(this.comboBox_newValue2b);
			this.panel1.Controls.Add(this.comboBox_newValue2a);
			this.panel1.Controls.Add(this.label_rxSubnet);
			this.panel1.Controls.Add(this.label_txSubnet);
			this.panel1.Controls.Add(this.comboBox_newValue);
			this.panel1.Controls.Add(this.label_newValuePrompt);
			this.panel1.Controls.Add(this.label_radioName);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label_radioId);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label_parameterName);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(400, 248);
			this.panel1.TabIndex = 18;
			// 
			// label4
			// 
			this.label4.ForeColor = System.Drawing.Color.Red;
			this.label4.Location = new System.Drawing.Point(8, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(384, 40);
			this.label4.TabIndex = 72;
			this.label4.Text = "Warning: Changing configuration parameters remotely may lead to loss of communicat" +
				"ions with modified radio, possibly requiring a physical visit to reverse.";
			// 
			// grpStatus
			// 
			this.grpStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpStatus.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.grpStatus.Controls.Add(this.label_changeStatus);
			this.grpStatus.Location = new System.Drawing.Point(8, 160);
			this.grpStatus.Name = "grpStatus";
			this.grpStatus.Size = new System.Drawing.Size(384, 80);
			this.grpStatus.SupportThemes = false;
			this.grpStatus.TabIndex = 71;
			this.grpStatus.Text = "Status";
			this.grpStatus.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// label_changeStatus
			// 
			this.label_changeStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_changeStatus.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label_changeStatus.Location = new System.Drawing.Point(8, 16);
			this.label_changeStatus.Name = "label_changeStatus";
			this.label_changeStatus.Size = new System.Drawing.Size(368, 56);
			this.label_changeStatus.TabIndex = 1;
			this.label_changeStatus.Text = "Idle";
			this.label_changeStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_newValue2b
			// 
			this.comboBox_newValue2b.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_newValue2b.Location = new System.Drawing.Point(320, 128);
			this.comboBox_newValue2b.Name = "comboBox_newValue2b";
			this.comboBox_newValue2b.Size = new System.Drawing.Size(64, 21);
			this.comboBox_newValue2b.TabIndex = 29;
			this.comboBox_newValue2b.Visible = false;
			// 
			// comboBox_newValue2a
			// 
			this.comboBox_newValue2a.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_newValue2a.Location = new System.Drawing.Point(184, 128);
			this.comboBox_newValue2a.Name = "comboBox_newValue2a";
			this.comboBox_newValue2a.Size = new System.Drawing.Size(64, 21);
			this.comboBox_newValue2a.TabIndex = 28;
			this.comboBox_newValue2a.Visible = false;
			// 
			// label_rxSubnet
			// 
			this.label_rxSubnet.Location = new System.Drawing.Point(288, 132);
			this.label_rxSubnet.Name = "label_rxSubnet";
			this.label_rxSubnet.Size = new System.Drawing.Size(24, 16);
			this.label_rxSubnet.TabIndex = 27;
			this.label_rxSubnet.Text = "TX:";
			this.label_rxSubnet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_rxSubnet.Visible = false;
			// 
			// label_txSubnet
			// 
			this.label_txSubnet.Location = new System.Drawing.Point(152, 132);
			this.label_txSubnet.Name = "label_txSubnet";
			this.label_txSubnet.Size = new System.Drawing.Size(25, 16);
			this.label_txSubnet.TabIndex = 26;
			this.label_txSubnet.Text = "RX:";
			this.label_txSubnet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_txSubnet.Visible = false;
			// 
			// comboBox_newValue
			// 
			this.comboBox_newValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_newValue.Location = new System.Drawing.Point(147, 128);
			this.comboBox_newValue.Name = "comboBox_newValue";
			this.comboBox_newValue.Size = new System.Drawing.Size(240, 21);
			this.comboBox_newValue.TabIndex = 25;
			// 
			// label_newValuePrompt
			// 
			this.label_newValuePrompt.Location = new System.Drawing.Point(8, 132);
			this.label_newValuePrompt.Name = "label_newValuePrompt";
			this.label_newValuePrompt.Size = new System.Drawing.Size(136, 16);
			this.label_newValuePrompt.TabIndex = 24;
			this.label_newValuePrompt.Text = "New Value:";
			this.label_newValuePrompt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_radioName
			// 
			this.label_radioName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_radioName.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label_radioName.Location = new System.Drawing.Point(152, 80);
			this.label_radioName.Name = "label_radioName";
			this.label_radioName.Size = new System.Drawing.Size(240, 16);
			this.label_radioName.TabIndex = 23;
			this.label_radioName.Text = "--";
			this.label_radioName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(136, 16);
			this.label3.TabIndex = 22;
			this.label3.Text = "Radio Name:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_radioId
			// 
			this.label_radioId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_radioId.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label_radioId.Location = new System.Drawing.Point(152, 56);
			this.label_radioId.Name = "label_radioId";
			this.label_radioId.Size = new System.Drawing.Size(136, 16);
			this.label_radioId.TabIndex = 21;
			this.label_radioId.Text = "--";
			this.label_radioId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_radioId.Click += new System.EventHandler(this.label_radioId_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(136, 16);
			this.label2.TabIndex = 20;
			this.label2.Text = "Radio ID:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_parameterName
			// 
			this.label_parameterName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_parameterName.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.label_parameterName.Location = new System.Drawing.Point(152, 104);
			this.label_parameterName.Name = "label_parameterName";
			this.label_parameterName.Size = new System.Drawing.Size(240, 16);
			this.label_parameterName.TabIndex = 19;
			this.label_parameterName.Text = "--";
			this.label_parameterName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 104);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 16);
			this.label1.TabIndex = 18;
			this.label1.Text = "Configuration Parameter:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_maxPowerFlag
			// 
			this.label_maxPowerFlag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_maxPowerFlag.ForeColor = System.Drawing.Color.Red;
			this.label_maxPowerFlag.Location = new System.Drawing.Point(288, 56);
			this.label_maxPowerFlag.Name = "label_maxPowerFlag";
			this.label_maxPowerFlag.Size = new System.Drawing.Size(104, 16);
			this.label_maxPowerFlag.TabIndex = 73;
			this.label_maxPowerFlag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frm_ChangeEeprom
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(418, 296);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.button_cancel);
			this.Controls.Add(this.button_change);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_ChangeEeprom";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change Radio Configuration";
			this.TopMost = true;
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpStatus)).EndInit();
			this.grpStatus.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods
		/// <summary>
		/// Initialize change will fill up the combo box with the values
		/// that the user can select.
		/// </summary>
		/// <param name="changeParameter"></param>
		/// <param name="id"></param>
		/// <param name="resultsMap"></param>
		/// <param name="theParser"></param>
		/// <returns></returns>
		public int initializeChange( int changeParameter, int id, Hashtable  resultsMap, DiagPoller thePoller, DiagParser theParser )
		{
			// Initialize the Status
			_clickCount = 0;
			// Resets the hidden max power unlock so that clicks from an earlier session do not
			// carry over to this parameter.
			_maxPowerAllowed = false;
			_status = STATUS_IDLE;
		
			// Return Value is true if no errors
			int ret = 1;
			// Scratch copy of the combo items, used to find the index whose IntValue matches the
			// radio's current setting.
			ChangeItem[] ar;
			// Returns 1 when the radio was found and the selectors filled, and 0 if anything
			// throws. For example, an id absent from resultsMap yields null, so reading Name
			// throws and is caught here; a SelectedIndex outside the filled list is caught the
			// same way. Fields assigned before the throw keep their new values.
			try
			{
				// Save passed parameters
				_id = id;
				_changeParameter = changeParameter;
				_resultsMap = resultsMap;
				_thePoller = thePoller;
				_theParser = theParser;

				// Get the radio that we are supposed to be working on
				_theRadio = ((Radio)(_resultsMap[_id]));

				// Set the name
				_name = _theRadio.Name;
				// The labels are filled before the switch, so they show the radio even when a
				// later step fails.
				label_radioId.Text = _id.ToString();
				label_radioName.Text = _name;
				// getParameterName returns null for codes it does not know, which leaves this
				// label blank.
				label_parameterName.Text = getParameterName( _changeParameter );

				// Now we set the contents of the combo box.
				switch( _changeParameter )
				{
					// Subnet editing uses the paired RX/TX selectors instead of the single list.
					// Each ChangeItem instance is added to both lists and is only read afterwards.
					case SUBNET_ID:
					{
						comboBox_newValue.Visible = false;
						comboBox_newValue2a.Visible = true;
						comboBox_newValue2b.Visible = true;
						label_txSubnet.Visible = true;
						label_rxSubnet.Visible = true;

						for(int i=0;i<=15;i++)
						{
							ChangeItem j;
							j = new ChangeItem(i.ToString(), i);
							comboBox_newValue2a.Items.Add(j);
							comboBox_newValue2b.Items.Add(j);
						}
						// The index equals the value because the lists hold 0 to 15 in order. A
						// stored subnet id above 15 therefore throws, and initializeChange returns
						// 0.
						comboBox_newValue2a.SelectedIndex = _theRadio.RXSubnetID;
						comboBox_newValue2b.SelectedIndex = _theRadio.TXSubnetID;
						break;
					}
					
					// Both baud codes edit the same two-byte value. Each item holds the number
					// written to the radio, not the baud figure, and an HT900 gets its own table.
					case BAUD_RATE_HIGH:
					case BAUD_RATE_LOW:
					{

						// The value on the MINI is different than the value on the
						// INFINITY or FLEX
						if( _theRadio.RadioType == Radio.RADIO_TYPE_HT900 ) 
						{
							// HT900 table of ten choices, from 2400 baud upward; its item values
							// differ from the other table's for the same baud rate.
							comboBox_newValue.Items.Add( new ChangeItem("2400 Baud", 1152) );
							comboBox_newValue.Items.Add( new ChangeItem("4800 Baud", 576) );
							comboBox_newValue.Items.Add( new ChangeItem("9600 Baud", 288) );
							comboBox_newValue.Items.Add( new ChangeItem("19,200 Baud", 144) );
							comboBox_newValue.Items.Add( new ChangeItem("38,400 Baud", 72) );
							comboBox_newValue.Items.Add( new ChangeItem("57,600 Baud", 48) );
							comboBox_newValue.Items.Add( new ChangeItem("76,800 Baud", 36) );
							comboBox_newValue.Items.Add( new ChangeItem("115,200 Baud", 24) );
							comboBox_newValue.Items.Add( new ChangeItem("230,400 Baud", 12) );
							comboBox_newValue.Items.Add( new ChangeItem("1,382,400 Baud", 2 ) );
							
						}
						else
						{
							// Table for every other radio type, ten choices from 1200 to 230,400
							// baud.
							comboBox_newValue.Items.Add( new ChangeItem("1200 Baud", 384) );
							comboBox_newValue.Items.Add( new ChangeItem("2400 Baud", 192) );
							comboBox_newValue.Items.Add( new ChangeItem("4800 Baud", 96) );
							comboBox_newValue.Items.Add( new ChangeItem("9600 Baud", 48) );
							comboBox_newValue.Items.Add( new ChangeItem("19,200 Baud", 24) );
							comboBox_newValue.Items.Add( new ChangeItem("38,400 Baud", 12) );
							comboBox_newValue.Items.Add( new ChangeItem("57,600 Baud", 8) );
							comboBox_newValue.Items.Add( new ChangeItem("76,800 Baud", 6) );
							comboBox_newValue.Items.Add( new ChangeItem("115,200 Baud", 4) );
							comboBox_newValue.Items.Add( new ChangeItem("230,400 Baud", 2) );
						}

						// Get the old values in an array
						ar = new ChangeItem[comboBox_newValue.Items.Count];
						comboBox_newValue.Items.CopyTo( ar, 0 );
						// The match loop sets SelectedIndex on every hit, so with duplicate values
						// the last hit wins. With no hit, no item is selected. The same pattern
						// recurs in the cases below.
						for( int i=0; i<ar.Length; i++ ){
							if( ar[i].IntValue == _theRadio.BaudRate )
							{
								comboBox_newValue.SelectedIndex = i;
							}
						}

						break;
					}

					case RS232_MODE:
					{
						// Items are in display order, not in order of their stored codes; the
						// current mode is found by value.
						comboBox_newValue.Items.Add( new ChangeItem("8-None-1", 0x00));
						comboBox_newValue.Items.Add( new ChangeItem("7-Even-1", 0x02));
						comboBox_newValue.Items.Add( new ChangeItem("7-Odd-1", 0x03));
						comboBox_newValue.Items.Add( new ChangeItem("8-None-2", 0x10));
						comboBox_newValue.Items.Add( new ChangeItem("8-Even-1", 0x12));
						comboBox_newValue.Items.Add( new ChangeItem("8-Odd-1", 0x13));

						// Get the old values in an array
						ar = new ChangeItem[comboBox_newValue.Items.Count];
						comboBox_newValue.Items.CopyTo( ar, 0 );
						for( int i=0; i<ar.Length; i++ ){
							if( ar[i].IntValue == _theRadio.RS232_Mode )
							{
								comboBox_newValue.SelectedIndex = i;
							}
						}

						break;
					}

					case SERIAL_INTERFACE:
					{
						// RS232 is stored as 0xFF and the other interfaces count up from 0x00, so
						// position in the list does not equal the stored code.
						comboBox_newValue.Items.Add( new ChangeItem("RS232", 0xFF));
						comboBox_newValue.Items.Add( new ChangeItem("RS422", 0x00));
						comboBox_newValue.Items.Add( new ChangeItem("RS485", 0x01));
						comboBox_newValue.Items.Add( new ChangeItem("DOT (Half Duplex RS232)", 0x02));


						ar = new ChangeItem[comboBox_newValue.Items.Count];
						comboBox_newValue.Items.CopyTo( ar, 0 );
						for( int i=0; i<ar.Length; i++ ){
							if( ar[i].IntValue == _theRadio.SerialMode )
							{
								comboBox_newValue.SelectedIndex = i;
							}
						}

						break;
					}

					case FLOW_CONTROL:
					{
						// Each flow control option is a distinct byte value matched against the
						// radio's FlowControl.
						comboBox_newValue.Items.Add( new ChangeItem("None    (XON-XOFF)", 0xFF));
						comboBox_newValue.Items.Add( new ChangeItem("CTS/RTS (Hardware)", 0xFD));
						comboBox_newValue.Items.Add( new ChangeItem("DTR", 0xDF));

						ar = new ChangeItem[comboBox_newValue.Items.Count];
						comboBox_newValue.Items.CopyTo( ar, 0 );
						for( int i=0; i<ar.Length; i++ ){
							if( ar[i].IntValue == _theRadio.FlowControl )
							{
								comboBox_newValue.SelectedIndex = i;
							}
						}

						break;
					}

					case SETUP_PORT:
					{
						// Both ports is listed first although its code, 3, is the largest of the
						// three.
						comboBox_newValue.Items.Add( new ChangeItem("Both Main and Diag Ports", 3));
						comboBox_newValue.Items.Add( new ChangeItem("Main Port Only", 1));
						comboBox_newValue.Items.Add( new ChangeItem("Diag Port Only", 2));

						ar = new ChangeItem[comboBox_newValue.Items.Count];
						comboBox_newValue.Items.CopyTo( ar, 0 );
						for( int i=0; i<ar.Length; i++ ){
							if( ar[i].IntValue == _theRadio.SetupPort )
							{
								comboBox_newValue.SelectedIndex = i;
							}
						}

						break;
					}

					// Levels 10 down to 0 are fractions of the radio's calibration value, rounded
					// to int. With RFXmitPowerCalibration 200, level 7 is round(0.7 * 200) = 140,
					// and level 0 is always 0. Math.Round rounds halves to even, so with
					// calibration 25, level 5 gives 12, not 13.
					case XMIT_POWER:
						comboBox_newValue.Items.Add( new ChangeItem( "Power Level 10", (int)(Math.Round((double)_theRadio.RFXmitPowerCalibration))));
						comboBox_newValue.Items.Add( new ChangeItem( "Power Level 9", (int)(Math.Round(0.9 * _theRadio.RFXmitPowerCalibration))));
						comboBox_newValue.Items.Add( new ChangeItem( "Power Level 8", (int)(Math.Round(0.8 * _theRadio.RFXmitPowerCalibration))));
						comboBox_newValue.Items.Add( new ChangeItem( "Power Level 7", (int)(Math.Round(0.7 * _theRadio.RFXmitPowerCalibration))));
						comboBox_newValue.Items.Add( new ChangeItem( "Power Level 6", (int)(Math.Round(0.6 * _theRadio.RFXmitPowerCalibration))));
						comboBox_newValue.Items.Add( new ChangeItem( "Power Level 5", (int)(Math.Round(0.5 * _theRadio.RFXmitPowerCalibration))));
						comboBox_newValue.Items.Add( new ChangeItem( "Power Level 4", (int)(Math.Round(0.4 * _theRadio.RFXmitPowerCalibration))));
						comboBox_newValue.Items.Add( new ChangeItem( "Power Level 3", (int)(Math.Round(0.3 * _theRadio.RFXmitPowerCalibration))));
						comboBox_newValue.Items.Add( new ChangeItem( "Power Level 2", (int)(Math.Round(0.2 * _theRadio.RFXmitPowerCalibration))));
						comboBox_newValue.Items.Add( new ChangeItem( "Power Level 1", (int)(Math.Round(0.1 * _theRadio.RFXmitPowerCalibration))));
						comboBox_newValue.Items.Add( new ChangeItem( "Power Level 0", (int)(Math.Round(0.0))));


						ar = new ChangeItem[comboBox_newValue.Items.Count];
						comboBox_newValue.Items.CopyTo( ar, 0 );
						// The xmit power seems to be in a little bit of a different format than the 
						// radio I think
						int tempValue = (int)(Math.Round((double)(_theRadio.RFXmitPower * 0.1 * _theRadio.RFXmitPowerCalibration)));

						// The current setting is converted the same way, using RFXmitPower as the
						// level number. RFXmitPower 7 at calibration 200 gives round(7 * 0.1 *
						// 200) = 140, which matches index 3 (Power Level 7). Because the last hit
						// wins, a calibration of 0 makes every item 0 and selects Power Level 0.
						for( int i=0; i<ar.Length; i++ )
						{
							if( debug )
							{
								Console.WriteLine("The int value for power level: {0} is {1} and the calib const is: {2} and tempValue is: {3}", 10-i, ((ChangeItem)comboBox_newValue.Items[i]).IntValue.ToString(), _theRadio.RFXmitPowerCalibration, tempValue);
							}
							if( ar[i].IntValue == tempValue )
							{
								comboBox_newValue.SelectedIndex = i;
							}
						}

						// If the selected index is -1 and then we have an error
						if( (comboBox_newValue.SelectedIndex < 0) || (comboBox_newValue.SelectedIndex > ar.Length - 1) ){
							// An unmatched power falls back to index 0, Power Level 10, so this
							// parameter always has a selection.
							comboBox_newValue.SelectedIndex = 0;
						}
						break;

					case RETRY_TIMEOUT:
						// Offers timeouts from 8 through 255. i runs from 0 to 247 and each item
						// holds i + 8, so every value fits the byte cast in button_change_Click.
						for( int i=0; i<=247; i++ ){
							comboBox_newValue.Items.Add( new ChangeItem((i+8).ToString(), i+8));
						}

						ar = new ChangeItem[comboBox_newValue.Items.Count];
						comboBox_newValue.Items.CopyTo( ar, 0 );
						for( int i=0; i<ar.Length; i++ ){
							if( ar[i].IntValue == _theRadio.RetryTimeout )
							{
								comboBox_newValue.SelectedIndex = i;
							}
						}

						break;

					case RETRY_ODDS:
						// Listed from 9 down to 0, so index 0 holds the largest value; the current
						// one is found by value, not by position.
						comboBox_newValue.Items.Add( new ChangeItem("9", 9) );
						comboBox_newValue.Items.Add( new ChangeItem("8", 8) );
						comboBox_newValue.Items.Add( new ChangeItem("7", 7) );
						comboBox_newValue.Items.Add( new ChangeItem("6", 6) );
						comboBox_newValue.Items.Add( new ChangeItem("5", 5) );
						comboBox_newValue.Items.Add( new ChangeItem("4", 4) );
						comboBox_newValue.Items.Add( new ChangeItem("3", 3) );
						comboBox_newValue.Items.Add( new ChangeItem("2", 2) );
						comboBox_newValue.Items.Add( new ChangeItem("1", 1) );
						comboBox_newValue.Items.Add( new ChangeItem("0", 0) );

						ar = new ChangeItem[comboBox_newValue.Items.Count];
						comboBox_newValue.Items.CopyTo( ar, 0 );
						for( int i=0; i<ar.Length; i++ ){
							if( ar[i].IntValue == _theRadio.RetryOdds )
							{
								comboBox_newValue.SelectedIndex = i;
							}
						}

						break;

					case MAX_SLAVE_RETRY:
						comboBox_newValue.Items.Add( new ChangeItem("9", 9) );
						comboBox_newValue.Items.Add( new ChangeItem("8", 8) );   
						comboBox_newValue.Items.Add( new ChangeItem("7", 7) );
						comboBox_newValue.Items.Add( new ChangeItem("6", 6) );
						comboBox_newValue.Items.Add( new ChangeItem("5", 5) );
						comboBox_newValue.Items.Add( new ChangeItem("4", 4) );
						comboBox_newValue.Items.Add( new ChangeItem("3", 3) );
						comboBox_newValue.Items.Add( new ChangeItem("2", 2) );
						comboBox_newValue.Items.Add( new ChangeItem("1", 1) );
						comboBox_newValue.Items.Add( new ChangeItem("0", 0) );

						ar = new ChangeItem[comboBox_newValue.Items.Count];
						comboBox_newValue.Items.CopyTo( ar, 0 );
						for( int i=0; i<ar.Length; i++ ){
							if( ar[i].IntValue == _theRadio.MaxSlaveRetry )
							{
								comboBox_newValue.SelectedIndex = i;
							}
						}

						break;

					case SLAVE_REPEATER:
						// Enabled is stored as 0 and Disabled as 0xFF, the same encoding
						// HIGH_NOISE uses below.
						comboBox_newValue.Items.Add( new ChangeItem("Enabled", 0 ));
						comboBox_newValue.Items.Add( new ChangeItem("Disabled", 0xFF ));

						ar = new ChangeItem[comboBox_newValue.Items.Count];
						comboBox_newValue.Items.CopyTo( ar, 0 );
						for( int i=0; i<ar.Length; i++ ){
							if( ar[i].IntValue == _theRadio.SlaveRepeater )
							{
								comboBox_newValue.SelectedIndex = i;
							}
						}

						break;

					case MODEM_MODE:
						comboBox_newValue.Items.Add( new ChangeItem("Multipoint Master", 0x02 ));
						comboBox_newValue.Items.Add( new ChangeItem("Multipoint Slave", 0x03 ));
						comboBox_newValue.Items.Add( new ChangeItem("Multipoint Repeater", 0x07 ));

						ar = new ChangeItem[comboBox_newValue.Items.Count];
						comboBox_newValue.Items.CopyTo( ar, 0 );
						for( int i=0; i<ar.Length; i++ ){
							if( ar[i].IntValue == _theRadio.OperationMode )
							{
								comboBox_newValue.SelectedIndex = i;
							}
						}

						break;

					case MASTER_PACKET_REPEAT:
						comboBox_newValue.Items.Add( new ChangeItem("9", 9) );
						comboBox_newValue.Items.Add( new ChangeItem("8", 8) );
						comboBox_newValue.Items.Add( new ChangeItem("7", 7) );
						comboBox_newValue.Items.Add( new ChangeItem("6", 6) );
						comboBox_newValue.Items.Add( new ChangeItem("5", 5) );
						comboBox_newValue.Items.Add( new ChangeItem("4", 4) );
						comboBox_newValue.Items.Add( new ChangeItem("3", 3) );
						comboBox_newValue.Items.Add( new ChangeItem("2", 2) );
						comboBox_newValue.Items.Add( new ChangeItem("1", 1) );
						comboBox_newValue.Items.Add( new ChangeItem("0", 0) );

						ar = new ChangeItem[comboBox_newValue.Items.Count];
						comboBox_newValue.Items.CopyTo( ar, 0 );
						for( int i=0; i<ar.Length; i++ ){
							if( ar[i].IntValue == _theRadio.MasterPacketRepeat )
							{
								comboBox_newValue.SelectedIndex = i;
							}
						}

						break;

					case HIGH_NOISE:
						comboBox_newValue.Items.Add( new ChangeItem("Enabled", 0 ));
						comboBox_newValue.Items.Add( new ChangeItem("Disabled", 0xFF ));

						ar = new ChangeItem[comboBox_newValue.Items.Count];
						comboBox_newValue.Items.CopyTo( ar, 0 );
						for( int i=0; i<ar.Length; i++ ){
							if( ar[i].IntValue == _theRadio.HighNoise )
							{
								comboBox_newValue.SelectedIndex = i;
							}
						}

						break;
				
					case REMOTE_LED:
						// Both is 0, Main Only 0xFF and Remote Only 0x01.
						comboBox_newValue.Items.Add( new ChangeItem("Both", 0 ));
						comboBox_newValue.Items.Add( new ChangeItem("Main Only", 0xFF ));
						comboBox_newValue.Items.Add( new ChangeItem("Remote Only", 0x01 ));

						ar = new ChangeItem[comboBox_newValue.Items.Count];
						comboBox_newValue.Items.CopyTo( ar, 0 );
						for( int i=0; i<ar.Length; i++ ){
							if( ar[i].IntValue == _theRadio.RemoteLED )
							{
								comboBox_newValue.SelectedIndex = i;
							}
						}

						break;

					case REPEATER_FREQUENCY:
						comboBox_newValue.Items.Add( new ChangeItem("Use Master  (0)", 0 ));
						comboBox_newValue.Items.Add( new ChangeItem("Use Repeater(1)", 1 ));

						ar = new ChangeItem[comboBox_newValue.Items.Count];
						comboBox_newValue.Items.CopyTo( ar, 0 );
						for( int i=0; i<ar.Length; i++ ){
							if( ar[i].IntValue == _theRadio.RepeaterFrequency )
							{
								comboBox_newValue.SelectedIndex = i;
							}
						}
						break;

					case FREQUENCY_KEY:
						// Keys 0 to 14 in order, with letters shown for 10 to 14. The
						// value-matching loop still decides the selection, so a stored key above
						// 14 leaves none.
						comboBox_newValue.Items.Add( new ChangeItem("0", 0) );
						comboBox_newValue.Items.Add( new ChangeItem("1", 1) );
						comboBox_newValue.Items.Add( new ChangeItem("2", 2) );
						comboBox_newValue.Items.Add( new ChangeItem("3", 3) );
						comboBox_newValue.Items.Add( new ChangeItem("4", 4) );
						comboBox_newValue.Items.Add( new ChangeItem("5", 5) );
						comboBox_newValue.Items.Add( new ChangeItem("6", 6) );
						comboBox_newValue.Items.Add( new ChangeItem("7", 7) );
						comboBox_newValue.Items.Add( new ChangeItem("8", 8) );
						comboBox_newValue.Items.Add( new ChangeItem("9", 9) );
						comboBox_newValue.Items.Add( new ChangeItem("A (10)", 10) );
						comboBox_newValue.Items.Add( new ChangeItem("B (11)", 11) );
						comboBox_newValue.Items.Add( new ChangeItem("C (12)", 12) );
						comboBox_newValue.Items.Add( new ChangeItem("D (13)", 13) );
						comboBox_newValue.Items.Add( new ChangeItem("E (14)", 14) );

						ar = new ChangeItem[comboBox_newValue.Items.Count];
						comboBox_newValue.Items.CopyTo( ar, 0 );
						for( int i=0; i<ar.Length; i++ ){
							if( ar[i].IntValue == _theRadio.FrequencyKey )
							{
								comboBox_newValue.SelectedIndex = i;
							}
						}
						break;

					case NETWORK_ID_LOW:
						// We will display the SUM of the low and high so it makes a bit more sense.
						for( int i=0; i <= 0xFF; i++ ){
							// Each of the 256 low-byte choices is labelled with the network id it
							// would give alongside the current high byte, using calcNetID. With
							// NetworkIDHigh 2, item 10 reads "10 = NetworkID of: 778".
							comboBox_newValue.Items.Add( new ChangeItem( 
								i + " = NetworkID of: "+ calcNetID( _theRadio.NetworkIDHigh, i),
								i ));
						}

						// The index equals the low byte because the list holds 0 to 255 in order.
						// A value outside that range throws, and initializeChange returns 0.
						comboBox_newValue.SelectedIndex = _theRadio.NetworkIDLow;

						break;

					// This case fills no list and sets no selection.
					case NETWORK_ID_HIGH:
						break;

				}

				ret = 1;
			}
			catch( Exception )
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		/// Change pulls the data out of the combo box and sends the request
		/// off to the EEprom changer object
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_change_Click(object sender, System.EventArgs e)
		{
			// Builds the register writes for the selected value and starts an EepromChanger. It
			// does this only while _status is STATUS_IDLE; otherwise it marks the change failed,
			// so the next timer tick shows the failure and re-enables Close.
			ChangeQueueItem[] changeQueue = new ChangeQueueItem[1];
			
			// Disabled straight away, so the dialog cannot be closed and no second change can
			// start until the timer sees a final state.
			button_cancel.Enabled = false;
			button_change.Enabled = false;
		
			if( _status == STATUS_IDLE ){

				byte val;

				switch( _changeParameter )
				{
				case SUBNET_ID:
					// TX goes in the high nibble and RX in the low one. RX 3 and TX 5 give (5 <<
					// 4) + 3 = 0x53.
					val = (byte)(((ChangeItem)comboBox_newValue2b.SelectedItem).IntValue);
					val <<= 4;
					val += (byte)(((ChangeItem)comboBox_newValue2a.SelectedItem).IntValue);
					changeQueue = new ChangeQueueItem[1];
					changeQueue[0] = new ChangeQueueItem(_id, Radio.SUBNET_ID, val);
					break;
				
				case BAUD_RATE_HIGH:
				case BAUD_RATE_LOW:
					// The stored word is split into two writes, queued high byte first. 1152
					// (0x0480) gives high 0x04 and low 0x80; 384 (0x0180) gives 0x01 and 0x80.
					byte highByte = (byte)((((ChangeItem)comboBox_newValue.SelectedItem).IntValue & 0xFF00)>>8);
					byte lowByte = (byte)((((ChangeItem)comboBox_newValue.SelectedItem).IntValue & 0x00FF));
					changeQueue = new ChangeQueueItem[2];
					changeQueue[0] = new ChangeQueueItem(_id, Radio.BAUD_RATE_HIGH, highByte);
					changeQueue[1] = new ChangeQueueItem(_id, Radio.BAUD_RATE_LOW, lowByte);
					break;
				
				case RS232_MODE:
					val = (byte)(((ChangeItem)comboBox_newValue.SelectedItem).IntValue);
					changeQueue = new ChangeQueueItem[1];
					changeQueue[0] = new ChangeQueueItem(_id, Radio.RS232_MODE, val);
					break;
				
				case SERIAL_INTERFACE:
					val = (byte)(((ChangeItem)comboBox_newValue.SelectedItem).IntValue);
					changeQueue = new ChangeQueueItem[1];
					changeQueue[0] = new ChangeQueueItem(_id, _theRadio.SERIAL_INTERFACE, val);
					break;

				case FLOW_CONTROL:
					val = (byte)(((ChangeItem)comboBox_newValue.SelectedItem).IntValue);
					changeQueue = new ChangeQueueItem[1];
					changeQueue[0] = new ChangeQueueItem(_id, _theRadio.FLOW_CONTROL, val);
					break;

				case SETUP_PORT:
					val = (byte)(((ChangeItem)comboBox_newValue.SelectedItem).IntValue);
					changeQueue = new ChangeQueueItem[1];
					changeQueue[0] = new ChangeQueueItem(_id, _theRadio.SETUP_PORT, val);
					break;

				case XMIT_POWER:
					// This is a little bit wonkier.. we check whether max power
					// has been unlocked
					if( _maxPowerAllowed )
					{
						// Once unlocked by the radio id clicks, 0xFF is written whatever level is
						// selected. Otherwise the selected level's value is sent, for example 140
						// for level 7 at calibration 200.
						val = 0xFF;
					}
					else
					{
						val = (byte)(((ChangeItem)comboBox_newValue.SelectedItem).IntValue);
					}
					changeQueue = new ChangeQueueItem[1];
					changeQueue[0] = new ChangeQueueItem(_id, Radio.XMIT_POWER, val);
					break;

				case RETRY_TIMEOUT:
					// The byte cast keeps the whole value, since the list tops out at 255.
					val = (byte)(((ChangeItem)comboBox_newValue.SelectedItem).IntValue);
					changeQueue = new ChangeQueueItem[1];
					changeQueue[0] = new ChangeQueueItem(_id, Radio.RETRY_TIMEOUT, val);
					break;

				case RETRY_ODDS:
					val = (byte)(((ChangeItem)comboBox_newValue.SelectedItem).IntValue);
					changeQueue = new ChangeQueueItem[1];
					changeQueue[0] = new ChangeQueueItem(_id, Radio.RETRY_ODDS, val);
					break;

				case MAX_SLAVE_RETRY:
					val = (byte)(((ChangeItem)comboBox_newValue.SelectedItem).IntValue);
					changeQueue = new ChangeQueueItem[1];
					changeQueue[0] = new ChangeQueueItem(_id, Radio.MAX_SLAVE_RETRY, val);
					break;

				case SLAVE_REPEATER:
					val = (byte)(((ChangeItem)comboBox_newValue.SelectedItem).IntValue);
					changeQueue = new ChangeQueueItem[1];
					changeQueue[0] = new ChangeQueueItem(_id, Radio.SLAVE_REPEATER, val);
					break;

				case MODEM_MODE:
					val = (byte)(((ChangeItem)comboBox_newValue.SelectedItem).IntValue);
					changeQueue = new ChangeQueueItem[1];
					changeQueue[0] = new ChangeQueueItem(_id, Radio.MODEM_MODE, val);
					break;

				case MASTER_PACKET_REPEAT:
					val = (byte)(((ChangeItem)comboBox_newValue.SelectedItem).IntValue);
					changeQueue = new ChangeQueueItem[1];
					changeQueue[0] = new ChangeQueueItem(_id, Radio.MASTER_PACKET_REPEAT, val);
					break;

				case HIGH_NOISE:
					val = (byte)(((ChangeItem)comboBox_newValue.SelectedItem).IntValue);
					changeQueue = new ChangeQueueItem[1];
					changeQueue[0] = new ChangeQueueItem(_id, _theRadio.HIGH_NOISE, val);
					break;

				case REMOTE_LED:
					val = (byte)(((ChangeItem)comboBox_newValue.SelectedItem).IntValue);
					changeQueue = new ChangeQueueItem[1];
					changeQueue[0] = new ChangeQueueItem(_id, _theRadio.REMOTE_LED, val);
					break;

				case REPEATER_FREQUENCY:
					val = (byte)(((ChangeItem)comboBox_newValue.SelectedItem).IntValue);
					changeQueue = new ChangeQueueItem[1];
					changeQueue[0] = new ChangeQueueItem(_id, _theRadio.REPEATER_FREQ, val);
					break;

				case FREQUENCY_KEY:
					val = (byte)(((ChangeItem)comboBox_newValue.SelectedItem).IntValue);
					changeQueue = new ChangeQueueItem[1];
					changeQueue[0] = new ChangeQueueItem(_id, _theRadio.FREQUENCY_KEY, val);
					break;

				case NETWORK_ID_HIGH:
					val = (byte)(((ChangeItem)comboBox_newValue.SelectedItem).IntValue);
					changeQueue = new ChangeQueueItem[1];
					changeQueue[0] = new ChangeQueueItem(_id, _theRadio.NETWORK_ID_HIGH, val);
					break;

				case NETWORK_ID_LOW:
					val = (byte)(((ChangeItem)comboBox_newValue.SelectedItem).IntValue);
					changeQueue = new ChangeQueueItem[1];
					changeQueue[0] = new ChangeQueueItem(_id, _theRadio.NETWORK_ID_LOW, val);
					break;
				}

				// Set before the changer exists. The timer keeps showing "in progress" until the
				// changer reports a final state.
				_state = STATUS_CHANGE_STARTED;
				// The changer shares the dialog's parser and poller, and the timer reads its State
				// on every tick.
				_changer = new EepromChanger( _theParser, _thePoller, changeQueue );
			}
			else
			{
				// Reached when _status is no longer STATUS_IDLE, for example after Dispose set it
				// to STATUS_INACTIVE.
				_state = STATUS_CHANGE_FAIL;
			}
		}

		/// <summary>
		/// Changes the parameter name into a more user friendly
		/// </summary>
		/// <param name="parameter"></param>
		/// <returns></returns>
		public static string getParameterName(int parameter)
		{
			// Static, so callers can label a parameter code without creating a dialog. Both baud
			// codes share one label, and any unknown code returns null.
			switch( parameter )
			{
					case BAUD_RATE_HIGH:
						return("Baud Rate");
					
					case BAUD_RATE_LOW:
						return("Baud Rate");
					
					case RS232_MODE:
						return("RS232 Mode");
					
					case SERIAL_INTERFACE:
						return("Serial Interface Mode");
					
					case FLOW_CONTROL:
						return("Flow Control");
					
					case SETUP_PORT:
						return("Setup Port");
					
					case XMIT_POWER:
						return("RF Output Power");
					
					case RETRY_TIMEOUT:
						return("Retry Timeout");
					
					case RETRY_ODDS:
						return("Retry Odds");
					
					case MAX_SLAVE_RETRY:
						return("Max Slave Retry");
					
					case SLAVE_REPEATER:
						return("Slave Repeater Mode");
					
					case MODEM_MODE:
						return("Operation Mode");
					
					case MASTER_PACKET_REPEAT:
						return("Master Packet Repeat");
					
					case HIGH_NOISE:
						return("High Noise Mode");
					
					case REMOTE_LED:
						return("Remote LED Mode");
					
					case SUBNET_ID:
						return("Subnet ID (RX, TX)");
					
					case REPEATER_FREQUENCY:
						return("Repeater Frequency");
					
					case FREQUENCY_KEY:
						return("Frequency Key");
					
					case NETWORK_ID_LOW:
						return("Network ID (Low)");
					
					case NETWORK_ID_HIGH:
						return("Network ID (High)");
					
					default:
						return null;
			}
		}

		/// <summary>
		/// Reads the data from the current radio which is the current
		/// radio selected
		/// </summary>
		/// <returns></returns>
		public string getCurrentValueString()
		{
			// Now we set the contents of the combo box.
			switch( _changeParameter )
			{
				// Returns the radio's stored value as text rather than a list label. The
				// exceptions are the subnet, formatted as RX and TX; repeater frequency and
				// frequency key, which use the radio's own strings; and either network id byte,
				// shown as the combined NetworkID. It needs _theRadio set by initializeChange, and
				// unknown codes return null.
				case SUBNET_ID:
					return("RX: "+_theRadio.RXSubnetID +"  TX:"+ _theRadio.TXSubnetID);
					
				case BAUD_RATE_HIGH:
					return(_theRadio.BaudRate.ToString());

				case BAUD_RATE_LOW:
					return(_theRadio.BaudRate.ToString());
					
				case RS232_MODE:
					return(_theRadio.RS232_Mode.ToString());
					
				case SERIAL_INTERFACE:
					return(_theRadio.SerialMode.ToString());
				case FLOW_CONTROL:
					return(_theRadio.FlowControl.ToString());
					
				case SETUP_PORT:
					return(_theRadio.SetupPort.ToString());

				case XMIT_POWER:
					return(_theRadio.RFXmitPower.ToString());
					
				case RETRY_TIMEOUT:
					return(_theRadio.RetryTimeout.ToString());
					
				case RETRY_ODDS:
					return(_theRadio.RetryOdds.ToString());
					
				case MAX_SLAVE_RETRY:
					return(_theRadio.MaxSlaveRetry.ToString());
					
				case SLAVE_REPEATER:
					return(_theRadio.SlaveRepeater.ToString());
					
				case MODEM_MODE:
					return(_theRadio.OperationMode.ToString());
					
				case MASTER_PACKET_REPEAT:
					return(_theRadio.MasterPacketRepeat.ToString());
					
				case HIGH_NOISE:
					return(_theRadio.HighNoise.ToString());
					
				case REMOTE_LED:
					return(_theRadio.RemoteLED.ToString());
					
				case REPEATER_FREQUENCY:
					return(_theRadio.RepeaterFrequencyString);
					
				case FREQUENCY_KEY:
					return(_theRadio.FrequencyKeyString);
					
				case NETWORK_ID_LOW:
					return(_theRadio.NetworkID.ToString());
					
				case NETWORK_ID_HIGH:
					return(_theRadio.NetworkID.ToString());
					
				default:
					return null;
			}
		}

		/// <summary>
		/// Cancel, or Close after a final state, disposes the form directly. This marks it inactive
		/// and stops the polling timer.
		/// </summary>
		private void button_cancel_Click(object sender, System.EventArgs e)
		{
			Dispose( true );
		}

		/// <summary>
		/// Runs every 200 ms on the UI thread. It first copies the changer's State into _state when
		/// a changer exists, with STATE_INITIAL leaving _state as button_change_Click set it. It
		/// then renders _state into the status label; the final-state button settings are reapplied
		/// on every later tick.
		/// </summary>
		private void timer_stateManager_Tick(object sender, System.EventArgs e)
		{
			if( _changer != null )
			{
				switch( _changer.State )
				{
					case EepromChanger.STATE_INITIAL:
						break;

				
					case EepromChanger.STATE_FINAL_SUCCESS:
						_state = STATUS_CHANGE_SUCCESS;
						break;

					case EepromChanger.STATE_FINAL_FAIL:
						_state = STATUS_CHANGE_FAIL;
						break;

					case EepromChanger.STATE_CHANGE_PENDING:
						_state = STATUS_CHANGE_STARTED;
						break;
				}
			}

			switch( _state )
			{
				case STATUS_IDLE:
					label_changeStatus.Text = "Idle.";
					break;

				case STATUS_CHANGE_STARTED:
					label_changeStatus.Text = "Eeprom Change in progress....please wait (may take 10-20 seconds).";
					break;

				// Success and failure share the button handling: Change stays disabled and Cancel
				// becomes an enabled Close. Only the message differs.
				case STATUS_CHANGE_SUCCESS:
				case STATUS_CHANGE_FAIL:
					button_change.Enabled = false;
					button_cancel.Text = "Close";
					button_cancel.Enabled = true;
					if( _state == STATUS_CHANGE_SUCCESS )
					{
						label_changeStatus.Text = "Eeprom Change Successful.";
					}
					else if( _state == STATUS_CHANGE_FAIL )
					{
						label_changeStatus.Text = "Eeprom Change Failed - or unable to confirm.";
					}


					break;
			}
		}

		/// <summary>
		/// Seems complicated but it is secretive. Count how many times someone clicks the radio id and
		/// if they click it three times then turn on the max power toggle
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void label_radioId_Click(object sender, System.EventArgs e)
		{
			// Counts every click, but only the third one sets the unlock, and only while editing
			// XMIT_POWER. Later clicks move past 3 and do nothing, and the flag stays set until
			// initializeChange resets it.
			_clickCount++;
			if( _clickCount == 3 && _changeParameter == XMIT_POWER )
			{
				if( debug ){ Console.WriteLine("Click Count Reached 3"); }
				label_maxPowerFlag.Text = "MAX";
				_maxPowerAllowed = true;
			}
		}

		/// <summary>
		/// Helper
		/// </summary>
		/// <param name="high"></param>
		/// <param name="low"></param>
		/// <returns></returns>
		private int calcNetID( int high, int low ){
			// A high byte of 0xFF means the low byte alone is the id. Otherwise the id is low +
			// (high + 1) * 256, so high 0 with low 5 gives 261, and high 2 with low 10 gives 778.
			if( high == 0xFF ){
				return low;
			}
			else{
				return( low + (high+1)*256);
			}
		}
		#endregion

		#region Accessors
		/// <summary>
		/// Reports _status: STATUS_IDLE (10) once initialized, and STATUS_INACTIVE (20) after
		/// Dispose. Change progress lives in _state and is not exposed here.
		/// </summary>
		public int Status { 
			get { return _status; } 
		}
		#endregion
	}
}
