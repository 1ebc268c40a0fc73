using System.Windows.Forms;

namespace NorlavikCommon
{
	/// <summary>
	/// Shows a status line and a progress bar while a radio is read or written. The caller shows it
	/// without blocking, advances it once per step and refreshes it, since its own loop holds the
	/// message queue meanwhile.
	/// </summary>
	public class ProgressStatusForm : Form
	{
		private System.Windows.Forms.Label label_status;
		private System.Windows.Forms.ProgressBar progressBar1;

		public ProgressStatusForm(Form owner)
		{
			InitializeComponent();
			// Owned by the program's main window, so it stays above it while the radio is busy.
			if (owner != null)
				Owner = (Form)owner.TopLevelControl;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label_status = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// label_status
			// 
			this.label_status.Location = new System.Drawing.Point(12, 12);
			this.label_status.Name = "label_status";
			this.label_status.Size = new System.Drawing.Size(376, 56);
			this.label_status.TabIndex = 0;
			this.label_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(12, 76);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(376, 20);
			this.progressBar1.Step = 1;
			this.progressBar1.TabIndex = 1;
			// 
			// ProgressStatusForm
			// 
			this.ClientSize = new System.Drawing.Size(400, 108);
			this.ControlBox = false;
			this.Controls.Add(this.label_status);
			this.Controls.Add(this.progressBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ProgressStatusForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion

		public string StatusText
		{
			get { return label_status.Text; }
			set { label_status.Text = value; }
		}

		public int ProgressBarMax
		{
			get { return progressBar1.Maximum; }
			set { progressBar1.Maximum = value; }
		}

		/// <summary>
		/// One step on; the bar stops at its maximum, as callers may step more often than the
		/// maximum they set (one step per byte of a reply).
		/// </summary>
		public void AdvanceProgress()
		{
			progressBar1.PerformStep();
		}

		public void ResetProgress()
		{
			progressBar1.Value = progressBar1.Minimum;
		}
	}
}
