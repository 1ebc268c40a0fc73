using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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

		/// <summary>Runs action; each modal dialog that opens meanwhile is handed once to answer.</summary>
		public static void WithDialogs(Action action, Action<Form> answer)
		{
			HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
					if (form.Modal && seen.Add(form))
						answer(form);
			};
			timer.Start();
			try { action(); }
			finally { timer.Dispose(); }
		}

		/// <summary>Presses Cancel in a dialog that has it (a file dialog) and answers any other with Yes.</summary>
		public static void YesOrCancel(Form dialog)
		{
			Button cancel = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Cancel");
			if (cancel != null)
				cancel.PerformClick();
			else
			{
				dialog.DialogResult = DialogResult.Yes;
				dialog.Close();
			}
		}

		/// <summary>In Mono's file dialog types name(the name shown) into the file name box and presses Save or Open; false for another form.</summary>
		public static bool TypeFileName(Form dialog, Func<string, string> name)
		{
			ComboBox box = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
			if (box == null)
				return false;
			box.Text = name(box.Text);
			dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
			return true;
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		/// <summary>The shell's Applications bar button for a plug-in (the list bar stand-in shows each item as a Button).</summary>
		public static Button ListBarButton(Control shell, string text)
		{
			return Find<Control>(shell, "ultraListBar1").Controls.OfType<Button>().First(b => b.Text == text);
		}

		public static string Text(Control form, string name)
		{
			return Find<Control>(form, name).Text;
		}

		/// <summary>The numbers in a chart series' X or Y array (the stand-in keeps them in an internal field).</summary>
		public static double[] ChartValues(C1.Win.C1Chart.ChartDataArray array)
		{
			return (double[])array.GetType().GetField("Values", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(array);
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

		public static void PumpUntil(Func<bool> done, int seconds = 20)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done() && DateTime.Now < end)
				Pump(20);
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

	/// <summary>A radio stand-in mode's serve(stream, count) on a free loopback port, one client after another.</summary>
	public sealed class RadioOnLoopback : IDisposable
	{
		private readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);

		public RadioOnLoopback(Action<Stream, int> serve, int count)
		{
			m_listener.Start();
			System.Threading.Thread thread = new System.Threading.Thread(() =>
			{
				try
				{
					while (true)
						using (TcpClient client = m_listener.AcceptTcpClient())
							try { serve(client.GetStream(), count); } catch (Exception) { }
				}
				catch (Exception) { }
			});
			thread.IsBackground = true;
			thread.Start();
		}

		public int Port
		{
			get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; }
		}

		public void Dispose()
		{
			m_listener.Stop();
		}
	}
}
