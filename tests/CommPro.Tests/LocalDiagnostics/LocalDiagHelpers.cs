using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using LocalDiagnostics;
using static CommPro.Tests.Ui;

namespace CommPro.Tests.LocalDiagnostics
{
	public static class LocalDiagUi
	{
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
