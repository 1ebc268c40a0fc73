using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using LocalDiagnostics;

namespace CommPro.Tests.LocalDiagnostics
{
	/// <summary>The radio stand-in in mode "local" on a free loopback port, one client after another.</summary>
	public sealed class Radio : IDisposable
	{
		private readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);

		public Radio(int count)
		{
			m_listener.Start();
			Thread thread = new Thread(() =>
			{
				try
				{
					while (true)
						using (TcpClient client = m_listener.AcceptTcpClient())
							try { RadioSim.LocalMode.Serve(client.GetStream(), count); } catch (System.IO.IOException) { }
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

	public static class LocalDiagUi
	{
		/// <summary>Runs action; each modal dialog that opens meanwhile is handed once to answer.</summary>
		public static void WithDialogs(Action action, Action<Form> answer)
		{
			HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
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

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		/// <summary>Picks TCP/IP in frmConnect, enters the address and port and presses Next.</summary>
		public static void ConnectTcp(Form dialog, string address, int port)
		{
			Find<UltraOptionSet>(dialog, "optConnectionMethod").CheckedIndex = frmConnect.CONNECTION_MODE_IP;
			Find<TextBox>(dialog, "txtIPAddress").Text = address;
			Find<TextBox>(dialog, "txtIPPort").Text = port.ToString();
			Find<Button>(dialog, "cmdNext").PerformClick();
		}

		/// <summary>Opens frm_LocalDiag in an MDI parent; its connect dialog is answered by answer.</summary>
		public static frm_LocalDiag Open(Action<Form> answer)
		{
			Form mdi = new Form { IsMdiContainer = true };
			mdi.Show();
			frm_LocalDiag form = null;
			WithDialogs(() => form = new frm_LocalDiag(mdi), answer);
			return form;
		}

		public static string Text(Control form, string name)
		{
			return Find<Control>(form, name).Text;
		}

		public static void PumpUntil(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!done() && DateTime.Now < end)
				Ui.Pump(20);
		}

		public static int Packets(Control form)
		{
			int n;
			return int.TryParse(Text(form, "label_PacketCount_Value"), out n) ? n : 0;
		}

		public static void Close(frm_LocalDiag form)
		{
			Form mdi = form.MdiParent;
			form.Close();
			mdi.Close();
		}
	}
}
