using System.Drawing;
using System.Windows.Forms;

namespace DorneRix
{
	/// <summary>
	/// The Help > About dialog: shows the given text and closes with OK.
	/// </summary>
	public class NorlavikAboutBox : Form
	{
		private Label lblAbout;
		private Button btnOK;

		public NorlavikAboutBox(string aboutText)
		{
			lblAbout = new Label();
			lblAbout.Location = new Point(12, 12);
			lblAbout.Size = new Size(360, 150);
			lblAbout.Text = aboutText;

			btnOK = new Button();
			btnOK.Text = "OK";
			// A DialogResult on the button closes the form when it was shown with ShowDialog;
			// AcceptButton below lets Enter do the same.
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(297, 170);

			AcceptButton = btnOK;
			ClientSize = new Size(384, 205);
			Controls.Add(lblAbout);
			Controls.Add(btnOK);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "About Norlavik CommPro";
		}
	}
}
