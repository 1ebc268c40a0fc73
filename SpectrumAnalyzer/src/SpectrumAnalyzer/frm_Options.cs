/*
 * Lets the user edit the analyzer options and saves them to the shared AnalyzerOptions. On Load,
 * the stored values are copied into private working fields and shown in the text boxes. Each box's
 * Validating handler rejects text that won't parse, turning it red and keeping focus there. Its
 * Validated handler then parses the accepted text into the matching field. Ok copies the fields
 * into the shared options and writes them to file. Reset refills the fields from the defaults, and
 * Cancel closes without copying anything.
 */
namespace SpectrumAnalyzer
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Edits live in the private fields below and reach the shared AnalyzerOptions only when Ok is
	/// pressed.
	/// </summary>
	public class frm_Options : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel pan_Options;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txt_RadioTime;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button cmd_Reset;
		private System.Windows.Forms.Button cmd_Ok;
		private System.Windows.Forms.Button cmd_Cancel;
		private System.Windows.Forms.TextBox txt_AverageOverTime;
		private System.Windows.Forms.TextBox txt_AverageUpdate;
		private System.Windows.Forms.TextBox txt_NoiseTolerance;
		/// <summary>
		/// Working copies of the settings. They change only through LoadOptions, LoadDefaults and
		/// the Validated handlers, and SaveOptions copies them out.
		/// </summary>
		private float m_RadioTypeTime;
		private float m_AverageOverTime;
		private float m_AverageUpdateRate;
		private byte m_NoiseTolerance;
		private byte m_ComPort;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txt_ComPort;
		/// <summary>
		/// Set once by the constructor. It must be non-null before Load, because LoadOptions reads
		/// every setting from it.
		/// </summary>
		private AnalyzerOptions m_Options;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frm_Options(AnalyzerOptions options)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The form keeps a reference to the caller's object, so SaveOptions and Reset change
			// that object directly.
			m_Options = options;
		}

		/// <summary>
		/// Runs on every Load, so reopening the dialog shows the stored values rather than earlier
		/// unsaved edits.
		/// </summary>
		private void LoadOptions()
		{
			m_RadioTypeTime = m_Options.RadioDetectionTime;
			m_AverageOverTime = m_Options.AverageOverTime;
			m_AverageUpdateRate = m_Options.AverageUpdateRate;
			m_NoiseTolerance = m_Options.NoiseTolerance;
			m_ComPort = m_Options.ComPort;

			txt_RadioTime.Text = m_RadioTypeTime.ToString("0.0");
			txt_AverageOverTime.Text = m_AverageOverTime.ToString("0.0");
			txt_AverageUpdate.Text = m_AverageUpdateRate.ToString("0.0");
			txt_NoiseTolerance.Text = m_NoiseTolerance.ToString("0");
			// A stored port of 0 is shown, and kept, as 1.
			if (m_ComPort > 0)
			{
				txt_ComPort.Text = m_ComPort.ToString();
			}
			else
			{
				m_ComPort = 1;
				txt_ComPort.Text = "1";
			}
		}

		private void LoadDefaults()
		{
			m_RadioTypeTime = m_Options.DefaultRadioDetectionTime;
			m_AverageOverTime = m_Options.DefaultAverageOverTime;
			m_AverageUpdateRate = m_Options.DefaultAverageUpdateRate;
			m_NoiseTolerance = m_Options.DefaultNoiseTolerance;
			// Unlike the other settings, the port is read from the current options rather than
			// from a default, so Reset keeps the chosen port. A stored 0 still becomes 1 below.
			m_ComPort = m_Options.ComPort;

			txt_RadioTime.Text = m_RadioTypeTime.ToString("0.0");
			txt_AverageOverTime.Text = m_AverageOverTime.ToString("0.0");
			txt_AverageUpdate.Text = m_AverageUpdateRate.ToString("0.0");
			txt_NoiseTolerance.Text = m_NoiseTolerance.ToString("0");
			if (m_ComPort > 0)
			{
				txt_ComPort.Text = m_ComPort.ToString();
			}
			else
			{
				m_ComPort = 1;
				txt_ComPort.Text = "1";
			}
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
			this.cmd_Reset = new System.Windows.Forms.Button();
			this.cmd_Ok = new System.Windows.Forms.Button();
			this.cmd_Cancel = new System.Windows.Forms.Button();
			this.pan_Options = new System.Windows.Forms.Panel();
			this.txt_ComPort = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txt_NoiseTolerance = new System.Windows.Forms.TextBox();
			this.txt_AverageUpdate = new System.Windows.Forms.TextBox();
			this.txt_AverageOverTime = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txt_RadioTime = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pan_Options.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmd_Reset
			// 
			this.cmd_Reset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmd_Reset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmd_Reset.Location = new System.Drawing.Point(8, 202);
			this.cmd_Reset.Name = "cmd_Reset";
			this.cmd_Reset.Size = new System.Drawing.Size(64, 24);
			this.cmd_Reset.TabIndex = 0;
			this.cmd_Reset.Text = "Reset";
			this.cmd_Reset.Click += new System.EventHandler(this.cmd_Reset_Click);
			// 
			// cmd_Ok
			// 
			this.cmd_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmd_Ok.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmd_Ok.Location = new System.Drawing.Point(176, 202);
			this.cmd_Ok.Name = "cmd_Ok";
			this.cmd_Ok.Size = new System.Drawing.Size(64, 24);
			this.cmd_Ok.TabIndex = 2;
			this.cmd_Ok.Text = "Ok";
			this.cmd_Ok.Click += new System.EventHandler(this.cmd_Ok_Click);
			// 
			// cmd_Cancel
			// 
			this.cmd_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmd_Cancel.CausesValidation = false;
			this.cmd_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmd_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmd_Cancel.Location = new System.Drawing.Point(248, 202);
			this.cmd_Cancel.Name = "cmd_Cancel";
			this.cmd_Cancel.Size = new System.Drawing.Size(64, 24);
			this.cmd_Cancel.TabIndex = 3;
			this.cmd_Cancel.Text = "Cancel";
			this.cmd_Cancel.Click += new System.EventHandler(this.cmd_Cancel_Click);
			// 
			// pan_Options
			// 
			this.pan_Options.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pan_Options.BackColor = System.Drawing.Color.White;
			this.pan_Options.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Options.Controls.Add(this.txt_ComPort);
			this.pan_Options.Controls.Add(this.label8);
			this.pan_Options.Controls.Add(this.label7);
			this.pan_Options.Controls.Add(this.label6);
			this.pan_Options.Controls.Add(this.txt_NoiseTolerance);
			this.pan_Options.Controls.Add(this.txt_AverageUpdate);
			this.pan_Options.Controls.Add(this.txt_AverageOverTime);
			this.pan_Options.Controls.Add(this.label5);
			this.pan_Options.Controls.Add(this.txt_RadioTime);
			this.pan_Options.Controls.Add(this.label4);
			this.pan_Options.Controls.Add(this.label3);
			this.pan_Options.Controls.Add(this.label2);
			this.pan_Options.Controls.Add(this.label1);
			this.pan_Options.Location = new System.Drawing.Point(8, 8);
			this.pan_Options.Name = "pan_Options";
			this.pan_Options.Size = new System.Drawing.Size(304, 186);
			this.pan_Options.TabIndex = 4;
			// 
			// txt_ComPort
			// 
			this.txt_ComPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_ComPort.Location = new System.Drawing.Point(184, 141);
			this.txt_ComPort.Name = "txt_ComPort";
			this.txt_ComPort.Size = new System.Drawing.Size(40, 20);
			this.txt_ComPort.TabIndex = 12;
			this.txt_ComPort.Text = "";
			this.txt_ComPort.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Byte_Validating);
			this.txt_ComPort.Validated += new System.EventHandler(this.txt_ComPort_Validated);
			this.txt_ComPort.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_Byte_KeyUp);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(16, 144);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(148, 16);
			this.label8.TabIndex = 11;
			this.label8.Text = "COM Port";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(232, 80);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(52, 16);
			this.label7.TabIndex = 10;
			this.label7.Text = "seconds";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(232, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(52, 16);
			this.label6.TabIndex = 9;
			this.label6.Text = "seconds";
			// 
			// txt_NoiseTolerance
			// 
			this.txt_NoiseTolerance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_NoiseTolerance.Location = new System.Drawing.Point(184, 109);
			this.txt_NoiseTolerance.Name = "txt_NoiseTolerance";
			this.txt_NoiseTolerance.Size = new System.Drawing.Size(40, 20);
			this.txt_NoiseTolerance.TabIndex = 8;
			this.txt_NoiseTolerance.Text = "70";
			this.txt_NoiseTolerance.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Byte_Validating);
			this.txt_NoiseTolerance.Validated += new System.EventHandler(this.txt_NoiseTolerance_Validated);
			this.txt_NoiseTolerance.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_Byte_KeyUp);
			// 
			// txt_AverageUpdate
			// 
			this.txt_AverageUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_AverageUpdate.Location = new System.Drawing.Point(184, 77);
			this.txt_AverageUpdate.Name = "txt_AverageUpdate";
			this.txt_AverageUpdate.Size = new System.Drawing.Size(40, 20);
			this.txt_AverageUpdate.TabIndex = 7;
			this.txt_AverageUpdate.Text = "1";
			this.txt_AverageUpdate.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Single_Validating);
			this.txt_AverageUpdate.Validated += new System.EventHandler(this.txt_AverageUpdate_Validated);
			// 
			// txt_AverageOverTime
			// 
			this.txt_AverageOverTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_AverageOverTime.Location = new System.Drawing.Point(184, 45);
			this.txt_AverageOverTime.Name = "txt_AverageOverTime";
			this.txt_AverageOverTime.Size = new System.Drawing.Size(40, 20);
			this.txt_AverageOverTime.TabIndex = 6;
			this.txt_AverageOverTime.Text = "5";
			this.txt_AverageOverTime.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Single_Validating);
			this.txt_AverageOverTime.Validated += new System.EventHandler(this.txt_AverageOverTime_Validated);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(232, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(52, 16);
			this.label5.TabIndex = 5;
			this.label5.Text = "seconds";
			// 
			// txt_RadioTime
			// 
			this.txt_RadioTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_RadioTime.Location = new System.Drawing.Point(184, 13);
			this.txt_RadioTime.Name = "txt_RadioTime";
			this.txt_RadioTime.Size = new System.Drawing.Size(40, 20);
			this.txt_RadioTime.TabIndex = 4;
			this.txt_RadioTime.Text = "3";
			this.txt_RadioTime.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Single_Validating);
			this.txt_RadioTime.Validated += new System.EventHandler(this.txt_RadioTime_Validated);
			this.txt_RadioTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_Single_KeyUp);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 112);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(148, 16);
			this.label4.TabIndex = 3;
			this.label4.Text = "Noise Warning Tolerance";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(148, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "Average Update Rate";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(148, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "Average Over Time";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(148, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Radio Type Detection Time";
			// 
			// frm_Options
			// 
			this.AcceptButton = this.cmd_Ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.CancelButton = this.cmd_Cancel;
			this.ClientSize = new System.Drawing.Size(320, 232);
			this.ControlBox = false;
			this.Controls.Add(this.pan_Options);
			this.Controls.Add(this.cmd_Cancel);
			this.Controls.Add(this.cmd_Ok);
			this.Controls.Add(this.cmd_Reset);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frm_Options";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Load += new System.EventHandler(this.frm_Options_Load);
			this.pan_Options.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Load fires before the form is first shown, so the text boxes are filled before the user
		/// can edit them.
		/// </summary>
		private void frm_Options_Load(object sender, System.EventArgs e)
		{
			LoadOptions();
		}

		#region Event Handlers

		/// <summary>
		/// Zero counts as valid. Parsing follows the current culture, and empty or non-numeric text
		/// throws and returns false.
		/// </summary>
		private bool IsPositiveSingle(string inText)
		{
			try
			{
				float temp = Convert.ToSingle(inText);
				// Negative input parses but fails this test. For example, "-0.5" returns false
				// while "0" returns true.
				if (temp >= 0)
					return true;
				else
					return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Only whole numbers from 0 to 255 pass; anything else, including empty text, fails the
		/// conversion.
		/// </summary>
		private bool IsByte(string inText)
		{
			try
			{
				// For example, "256" and "-1" overflow and "3.5" has the wrong format, so each of
				// these throws and returns false.
				byte temp = Convert.ToByte(inText);
				return true;
			}
			catch
			{
				return false;
			}
		}

		private void txt_Single_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TextBox src = (TextBox)sender;
			bool isSingle = IsPositiveSingle(src.Text);
			if (isSingle)
			{
				src.ForeColor = System.Drawing.SystemColors.WindowText;
			}
			else
			{
				// Cancelling keeps focus in the box, so the Validated handler that stores the
				// value runs only on parsable text.
				e.Cancel = true;
				src.ForeColor = System.Drawing.Color.Red;
			}
		}

		private void txt_Byte_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TextBox src = (TextBox)sender;
			bool isByte = IsByte(src.Text);
			if (isByte)
			{
				src.ForeColor = System.Drawing.SystemColors.WindowText;
			}
			else
			{
				e.Cancel = true;
				src.ForeColor = System.Drawing.Color.Red;
			}
		}

		private void SaveOptions()
		{
			// Every field is copied, so a setting the user never touched is written back with the
			// value LoadOptions or LoadDefaults gave it.
			m_Options.RadioDetectionTime = m_RadioTypeTime;
			m_Options.AverageOverTime = m_AverageOverTime;
			m_Options.AverageUpdateRate = m_AverageUpdateRate;
			m_Options.NoiseTolerance = m_NoiseTolerance;
			m_Options.ComPort = m_ComPort;
		}

		/// <summary>
		/// The fields are copied into the options before SaveToFile, so the file gets the edited
		/// values.
		/// </summary>
		private void cmd_Ok_Click(object sender, System.EventArgs e)
		{
			SaveOptions();
			m_Options.SaveToFile();
			this.Close();
		}

		private void cmd_Cancel_Click(object sender, System.EventArgs e)
		{
			// Nothing reaches m_Options. The designer sets CausesValidation to false on this
			// button, so a red, rejected box does not stop it from closing the form.
			this.Close();
		}

		/// <summary>
		/// The defaults fill the fields only; like any edit they reach the shared options when Ok
		/// is pressed, and Cancel keeps the earlier values.
		/// </summary>
		private void cmd_Reset_Click(object sender, System.EventArgs e)
		{
			LoadDefaults();
			// LoadDefaults sets Text directly and raises no Validating or Validated events, so the
			// fields it assigns are the values Ok will save.
			this.Refresh();
		}

		/// <summary>
		/// Convert does not throw here because Validating has already rejected text it could not
		/// parse.
		/// </summary>
		private void txt_RadioTime_Validated(object sender, System.EventArgs e)
		{
			TextBox src = (TextBox)sender;
			m_RadioTypeTime = Convert.ToSingle(src.Text);
		}

		private void txt_AverageOverTime_Validated(object sender, System.EventArgs e)
		{
			TextBox src = (TextBox)sender;
			m_AverageOverTime = Convert.ToSingle(src.Text);
		}

		private void txt_AverageUpdate_Validated(object sender, System.EventArgs e)
		{
			TextBox src = (TextBox)sender;
			m_AverageUpdateRate = Convert.ToSingle(src.Text);
		}

		private void txt_NoiseTolerance_Validated(object sender, System.EventArgs e)
		{
			TextBox src = (TextBox)sender;
			// The Validating handler already accepted this exact text through IsByte, so the
			// conversion stays within 0 to 255.
			m_NoiseTolerance = Convert.ToByte(src.Text);
		}

		/// <summary>
		/// This only colours the text while typing; it never cancels focus changes or stores a
		/// value.
		/// </summary>
		private void txt_Single_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			TextBox src = (TextBox)sender;
			bool isSingle = IsPositiveSingle(src.Text);
			if (isSingle)
			{
				src.ForeColor = System.Drawing.SystemColors.WindowText;
			}
			else
			{
				src.ForeColor = System.Drawing.Color.Red;
			}		
		}

		/// <summary>
		/// Handles the noise-tolerance and port boxes. It colours the text by the byte rule as keys
		/// are released but never blocks input.
		/// </summary>
		private void txt_Byte_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			TextBox src = (TextBox)sender;
			bool isByte = IsByte(src.Text);
			if (isByte)
			{
				src.ForeColor = System.Drawing.SystemColors.WindowText;
			}
			else
			{
				src.ForeColor = System.Drawing.Color.Red;
			}
		}

		private void txt_ComPort_Validated(object sender, System.EventArgs e)
		{
			TextBox src = (TextBox)sender;
			// A typed 0 passes IsByte and is stored here as 0. Only LoadOptions and LoadDefaults
			// turn a 0 port into 1.
			m_ComPort = Convert.ToByte(src.Text);	
		}

		#endregion
	}
}
