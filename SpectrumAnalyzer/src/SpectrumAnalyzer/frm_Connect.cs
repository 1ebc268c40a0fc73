namespace SpectrumAnalyzer
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using CodeProject.Dialog;

	/// <summary>
	/// Opens the chosen port, queues the frames the radio sends for RadioDetectionTime seconds and
	/// lets RadioType.Detect pick the band. The port stays open only when the band was detected.
	/// </summary>
	public class frm_Connect : System.Windows.Forms.Form
	{
		// Levels run from 0 to 100, so a byte above them ends each frame.
		private static readonly byte[] END_TRIGGER = new byte[] { 0xFF };
		private const long ANALYZER_BAUD = 115200;

		private System.Windows.Forms.Panel pan_Connect;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbo_ComPort;
		private System.Windows.Forms.Label lab_Status;
		private System.Windows.Forms.Button cmd_Connect;
		private System.Windows.Forms.Button cmd_Cancel;
		private System.Windows.Forms.Timer m_timer;
		private Norlavik.PortManager m_PortManager;
		private RadioType m_RadioType;
		private AnalyzerOptions m_Options;
		private byte[] m_PortList;
		private System.Collections.Queue m_Frames = new System.Collections.Queue();
		private System.ComponentModel.IContainer components;

		public frm_Connect(Norlavik.PortManager portManager, RadioType radioType, AnalyzerOptions options)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_PortManager = portManager;
			m_RadioType = radioType;
			m_Options = options;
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
			this.components = new System.ComponentModel.Container();
			this.pan_Connect = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.cbo_ComPort = new System.Windows.Forms.ComboBox();
			this.lab_Status = new System.Windows.Forms.Label();
			this.cmd_Connect = new System.Windows.Forms.Button();
			this.cmd_Cancel = new System.Windows.Forms.Button();
			this.m_timer = new System.Windows.Forms.Timer(this.components);
			this.pan_Connect.SuspendLayout();
			this.SuspendLayout();
			// 
			// pan_Connect
			// 
			this.pan_Connect.BackColor = System.Drawing.Color.White;
			this.pan_Connect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Connect.Controls.Add(this.label1);
			this.pan_Connect.Controls.Add(this.cbo_ComPort);
			this.pan_Connect.Controls.Add(this.lab_Status);
			this.pan_Connect.Location = new System.Drawing.Point(8, 8);
			this.pan_Connect.Name = "pan_Connect";
			this.pan_Connect.Size = new System.Drawing.Size(216, 72);
			this.pan_Connect.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "COM Port";
			// 
			// cbo_ComPort
			// 
			this.cbo_ComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_ComPort.Location = new System.Drawing.Point(96, 13);
			this.cbo_ComPort.Name = "cbo_ComPort";
			this.cbo_ComPort.Size = new System.Drawing.Size(80, 21);
			this.cbo_ComPort.TabIndex = 1;
			// 
			// lab_Status
			// 
			this.lab_Status.Location = new System.Drawing.Point(16, 44);
			this.lab_Status.Name = "lab_Status";
			this.lab_Status.Size = new System.Drawing.Size(184, 16);
			this.lab_Status.TabIndex = 2;
			// 
			// cmd_Connect
			// 
			this.cmd_Connect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmd_Connect.Location = new System.Drawing.Point(88, 88);
			this.cmd_Connect.Name = "cmd_Connect";
			this.cmd_Connect.Size = new System.Drawing.Size(64, 24);
			this.cmd_Connect.TabIndex = 1;
			this.cmd_Connect.Text = "Connect";
			this.cmd_Connect.Click += new System.EventHandler(this.cmd_Connect_Click);
			// 
			// cmd_Cancel
			// 
			this.cmd_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmd_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmd_Cancel.Location = new System.Drawing.Point(160, 88);
			this.cmd_Cancel.Name = "cmd_Cancel";
			this.cmd_Cancel.Size = new System.Drawing.Size(64, 24);
			this.cmd_Cancel.TabIndex = 2;
			this.cmd_Cancel.Text = "Cancel";
			// 
			// m_timer
			// 
			this.m_timer.Tick += new System.EventHandler(this.m_timer_Tick);
			// 
			// frm_Connect
			// 
			this.AcceptButton = this.cmd_Connect;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.CancelButton = this.cmd_Cancel;
			this.ClientSize = new System.Drawing.Size(232, 120);
			this.ControlBox = false;
			this.Controls.Add(this.pan_Connect);
			this.Controls.Add(this.cmd_Connect);
			this.Controls.Add(this.cmd_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frm_Connect";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Connect";
			this.Load += new System.EventHandler(this.frm_Connect_Load);
			this.pan_Connect.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Lists the configured ports and selects the one from the options when it is among them.
		/// </summary>
		private void frm_Connect_Load(object sender, System.EventArgs e)
		{
			m_PortList = Norlavik.PortManager.PortList;
			for (int i = 0; i < m_PortList.Length; i++)
			{
				cbo_ComPort.Items.Add("COM" + m_PortList[i]);
				if (m_PortList[i] == m_Options.ComPort || i == 0)
					cbo_ComPort.SelectedIndex = i;
			}
			cmd_Connect.Enabled = m_PortList.Length > 0;
		}

		private void cmd_Connect_Click(object sender, System.EventArgs e)
		{
			cmd_Connect.Enabled = false;
			cmd_Cancel.Enabled = false;
			cbo_ComPort.Enabled = false;
			// Open shows its own message when the port cannot be opened.
			if (!m_PortManager.Open(m_PortList[cbo_ComPort.SelectedIndex], ANALYZER_BAUD, END_TRIGGER))
			{
				this.Close();
				return;
			}
			lab_Status.Text = "Detecting radio type...";
			// A pause left from the last connection would drop every frame.
			m_PortManager.Pause = false;
			m_PortManager.OnRead += new Norlavik.ReadEventHandler(OnRead);
			// A detection time of 0 is allowed by the options; the timer needs at least 1 ms.
			m_timer.Interval = Math.Max(1, (int)(m_Options.RadioDetectionTime * 1000));
			m_timer.Enabled = true;
		}

		/// <summary>
		/// Frames arrive on the port's reader thread, hence the lock.
		/// </summary>
		private void OnRead(byte[] data)
		{
			lock (m_Frames)
			{
				m_Frames.Enqueue(data);
			}
		}

		private void m_timer_Tick(object sender, System.EventArgs e)
		{
			m_timer.Enabled = false;
			lock (m_Frames)
			{
				m_PortManager.OnRead -= new Norlavik.ReadEventHandler(OnRead);
				m_RadioType.Detect(m_Frames);
			}
			if (!m_RadioType.IsValid)
			{
				m_PortManager.Close();
				MsgBox.Show(this, "The radio band could not be detected on COM" + m_PortManager.PortNumber + ".", "Norlavik CommPro", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			this.Close();
		}
	}
}
