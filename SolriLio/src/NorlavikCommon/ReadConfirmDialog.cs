using System.Windows.Forms;

namespace NorlavikCommon
{
	/// <summary>
	/// Asks the user to confirm before the on-screen configuration is replaced: up to three lines
	/// of text and the buttons Continue and Cancel.
	/// </summary>
	public class ReadConfirmDialog : Form
	{
		private System.Windows.Forms.Label label_message;
		private System.Windows.Forms.Button button_continue;
		private System.Windows.Forms.Button button_cancel;

		public ReadConfirmDialog(string line1, string line2, string line3)
			: this("Read Radio Config", line1, line2, line3)
		{
		}

		public ReadConfirmDialog(string title, string line1, string line2, string line3)
		{
			InitializeComponent();
			Text = title;
			// Null lines join as empty text, but their blank-line separators stay. A single-line
			// message therefore sits above the label's vertical centre.
			label_message.Text = line1 + "\n\n" + line2 + "\n\n" + line3;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label_message = new System.Windows.Forms.Label();
			this.button_continue = new System.Windows.Forms.Button();
			this.button_cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_message
			// 
			this.label_message.Location = new System.Drawing.Point(12, 12);
			this.label_message.Name = "label_message";
			this.label_message.Size = new System.Drawing.Size(376, 100);
			this.label_message.TabIndex = 0;
			this.label_message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button_continue
			// 
			this.button_continue.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_continue.Location = new System.Drawing.Point(112, 124);
			this.button_continue.Name = "button_continue";
			this.button_continue.Size = new System.Drawing.Size(80, 24);
			this.button_continue.TabIndex = 1;
			this.button_continue.Text = "CONTINUE";
			// 
			// button_cancel
			// 
			this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_cancel.Location = new System.Drawing.Point(208, 124);
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.Size = new System.Drawing.Size(80, 24);
			this.button_cancel.TabIndex = 2;
			this.button_cancel.Text = "Cancel";
			// 
			// ReadConfirmDialog
			// 
			this.AcceptButton = this.button_continue;
			this.CancelButton = this.button_cancel;
			this.ClientSize = new System.Drawing.Size(400, 160);
			this.Controls.Add(this.label_message);
			this.Controls.Add(this.button_continue);
			this.Controls.Add(this.button_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReadConfirmDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// True unless the user chose Continue; closing the dialog any other way also cancels.
		/// </summary>
		public bool Canceled
		{
			get { return DialogResult != DialogResult.OK; }
		}
	}
}
