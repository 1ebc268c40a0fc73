using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CommPro.Tests
{
	/// <summary>
	/// Drives WinForms from a test: clicks a tool of a form's menus and answers the modal dialogs
	/// that open meanwhile, keeping the text each one showed.
	/// </summary>
	public static class Ui
	{
		/// <summary>Runs action; each modal dialog that opens is read and closed with the given answer.</summary>
		public static List<string> AnswerDialogs(Action action, DialogResult answer = DialogResult.OK)
		{
			List<string> seen = new List<string>();
			HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					if (before.Contains(form) || !form.Modal)
						continue;
					seen.Add(string.Join("\n", AllText(form)));
					form.DialogResult = answer;
					form.Close();
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			return seen;
		}

		/// <summary>Clicks the menu or toolbar item that the toolbars manager built for the tool key.</summary>
		public static void ClickTool(Control form, string key)
		{
			ToolStripItem item = FindItem(form, key);
			if (item == null)
				throw new InvalidOperationException("No tool " + key);
			item.PerformClick();
		}

		public static ToolStripItem FindItem(Control parent, string key)
		{
			foreach (Control control in parent.Controls)
			{
				ToolStrip strip = control as ToolStrip;
				ToolStripItem found = strip != null ? Find(strip.Items, key) : FindItem(control, key);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>Lets queued window messages and BeginInvoke calls run for a while.</summary>
		public static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		private static ToolStripItem Find(ToolStripItemCollection items, string key)
		{
			foreach (ToolStripItem item in items)
			{
				if (item.Name == key)
					return item;
				ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
				ToolStripItem found = dropDown != null ? Find(dropDown.DropDownItems, key) : null;
				if (found != null)
					return found;
			}
			return null;
		}

		public static IEnumerable<string> AllText(Control control)
		{
			if (!string.IsNullOrEmpty(control.Text))
				yield return control.Text;
			// Mono's message box draws its text instead of holding it in a label.
			FieldInfo message = control.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			if (message != null)
				yield return (string)message.GetValue(control);
			foreach (Control child in control.Controls)
				foreach (string text in AllText(child))
					yield return text;
		}
	}
}
