// Stand-in for the CodeProject.Dialog library (MsgBox, DlgBox): only the members the code calls,
// handing on to the WinForms MessageBox and common dialogs.
using System.Windows.Forms;

namespace CodeProject.Dialog
{
	public class MsgBox
	{
		public static DialogResult Show(string text)
		{
			return MessageBox.Show(text);
		}

		public static DialogResult Show(string text, string caption)
		{
			return MessageBox.Show(text, caption);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(text, caption, buttons, icon);
		}

		public static DialogResult Show(IWin32Window owner, string text)
		{
			return MessageBox.Show(owner, text);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption)
		{
			return MessageBox.Show(owner, text, caption);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(owner, text, caption, buttons, icon);
		}
	}

	public class DlgBox
	{
		public static DialogResult ShowDialog(CommonDialog dialog)
		{
			return dialog.ShowDialog();
		}
	}
}
