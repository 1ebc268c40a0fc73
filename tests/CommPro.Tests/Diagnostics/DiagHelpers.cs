using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Diagnostics;
using Infragistics.Win.UltraWinEditors;
using static CommPro.Tests.Ui;

namespace CommPro.Tests.Diagnostics
{
	public static class DiagUi
	{
		/// <summary>Picks TCP/IP in frmConnect, enters the address and port and presses Next.</summary>
		public static void ConnectTcp(Form dialog, string address, int port)
		{
			Find<UltraOptionSet>(dialog, "optConnectionMethod").CheckedIndex = (int)ConnectionMode.IP;
			Find<TextBox>(dialog, "txtIPAddress").Text = address;
			Find<TextBox>(dialog, "txtIPPort").Text = port.ToString();
			Find<Button>(dialog, "cmdNext").PerformClick();
		}

		/// <summary>A DiagNetwork on a form with a handle, its events hooked as frm_Diag hooks them, set for TCP to the port.</summary>
		public static DiagNetwork Network(int port)
		{
			Form form = new Form();
			IntPtr handle = form.Handle;
			DiagNetwork network = new DiagNetwork(form);
			network.RadioUpdatedEvent += delegate { };
			network.ResponsesUpdatedEvent += delegate { };
			network.ClearNetworkResultsEvent += delegate { };
			network.DisconnectedEvent += delegate { };
			network.ConnectionManager.Mode = ConnectionMode.IP;
			network.ConnectionManager.IPAddress = "127.0.0.1";
			network.ConnectionManager.IPPort = port;
			return network;
		}

		/// <summary>
		/// Disconnects and lets the UI thread take the parser's last disconnect notice, which Mono's
		/// thread abort raises while the parser waits on the socket.
		/// </summary>
		public static void Disconnect(DiagNetwork network)
		{
			network.Disconnect();
			Ui.Pump(300);
		}

		/// <summary>Opens frm_Diag in an MDI parent, on the default settings, and connects it through frmConnect, answered by answer.</summary>
		public static frm_Diag Open(Action<Form> answer)
		{
			File.Delete(Path.Combine(Application.StartupPath, "DiagNetworkSettings.xml"));
			Form mdi = new Form { IsMdiContainer = true };
			mdi.Show();
			frm_Diag form = new frm_Diag(mdi, null);
			WithDialogs(() => Ui.ClickTool(form, "toolConnect"), answer);
			return form;
		}

		public static ListView Radios(Control form)
		{
			return Find<ListView>(form, "lvRadios");
		}

		/// <summary>The radio list's row for the id, its cells joined by '|', or null.</summary>
		public static string Row(Control form, string id)
		{
			ListViewItem item = Radios(form).Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == id);
			return item == null ? null : string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
		}

		/// <summary>Closes the form, declining to save, and its MDI parent.</summary>
		public static void Close(frm_Diag form)
		{
			Form mdi = form.MdiParent;
			Ui.AnswerDialogs(() => form.Close(), DialogResult.No);
			mdi.Close();
			Ui.Pump(300);
		}
	}
}
