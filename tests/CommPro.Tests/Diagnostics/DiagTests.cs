/*
 * Integration and unit tests for the diagnostics screen, its network poller, the packet parser,
 * radio state, alerts, logs and saved settings. Each UI test pairs an xUnit fact with a static
 * session method. Program.RunInProgramFolder runs that session by name and returns what it printed
 * to the console, and the fact asserts on that text. Sessions start a radio simulator on a
 * loopback port, drive the forms through the DiagUi and Ui helpers, and pump messages until a
 * condition holds. The remaining facts build parser, radio, configuration and logger objects
 * directly and check their results.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Win.C1Chart;
using Diagnostics;
using DorneRix;
using Infragistics.Win.UltraWinEditors;
using QuariTix;
using Xunit;
using static CommPro.Tests.Diagnostics.DiagUi;
using static CommPro.Tests.Ui;

namespace CommPro.Tests.Diagnostics
{
	/// <summary>
	/// Sessions share no state. Each one opens its own simulator, network or forms and closes them
	/// before it returns, so facts can run in any order.
	/// </summary>
	public class DiagTests
	{
		/// <summary>The bytes followed by their XOR, as the radios and the parser frame packets.</summary>
		private static byte[] Packet(params int[] bytes)
		{
			// One extra byte holds the XOR of all the others. Each value is cast to a byte, so
			// 0x80 | 36 becomes 164 and nothing larger than 255 survives.
			byte[] packet = new byte[bytes.Length + 1];
			// The assignment stores each byte and XORs it into the last slot. For example,
			// Packet(0xF2, 0x01) is F2 01 F3, because 0xF2 ^ 0x01 = 0xF3.
			for (int i = 0; i < bytes.Length; i++)
				packet[bytes.Length] ^= packet[i] = (byte)bytes[i];
			return packet;
		}

		/// <summary>A slave poll reply (F8) from 2451101 with no repeaters: signal and noise 20 as given.</summary>
		private static F8Packet SlaveReply(int signal)
		{
			// The signal goes in twice as signal + 16, and noise goes in as 36. The parser test
			// below decodes 96 as 80 and 36 as 20, so SlaveReply(80) reads back as signal 80 and
			// noise 20.
			return new F8Packet(Packet(0xF8, 0x0D, 0x91, signal + 16, 0x25, 0x66, 0x9D, 0, 250, signal + 16, 36, 0, 0, 128, 100, 128, 9, 15, 0x15, 0xE0));
		}

		// Over TCP a bad address is refused in red, and the serial port chosen after it
		// has Next enabled; then the master and both slaves are listed with changing values, the weak
		// slave's signal alert reaches the alerts list, and Disconnect ends the link.
		[Fact]
		public void TcpConnectListsTheRadiosWithTheWeakSlavesAlertThenDisconnects()
		{
			// The session's console lines end in "\n", which the Contains and Matches checks below
			// include.
			string output = Program.RunInProgramFolder(nameof(TcpSession));

			Assert.Contains("refused: True\n", output);
			Assert.Contains("next for serial: True\n", output);
			Assert.Contains("caption: Disconnect\n", output);
			// Cells are joined by '|'. For the master, the slave-only cells are "--", and the
			// decimal cell must match 1\d\.\d.
			Assert.Matches(@"radio: 245-1000\|[^|\n]*\|MASTER\|--\|\d+\|--\|--\|1\d\.\d\|", output);
			Assert.Matches(@"radio: 245-1101\|[^|\n]*\|SLAVE\|\d+\|\d+\|\d+\|\d+\|1\d\.\d\|", output);
			// The weak slave's fourth cell must be a two-digit value in the 30s or 40s, which is
			// low enough to raise the signal alert.
			Assert.Matches(@"radio: 245-1102\|[^|\n]*\|SLAVE\|[34]\d\|", output);
			Assert.Contains("values changed: True\n", output);
			Assert.Matches(@"alert: 245-1102\|SIGNAL\|SIGNAL \([34]\d\) fell below alert level\.\n", output);
			Assert.Contains("after: Connect\n", output);
		}

		public static void TcpSession(string[] args)
		{
			using (RadioOnLoopback sim = new RadioOnLoopback(RadioSim.DiagMode.Serve, int.MaxValue))
			{
				bool refused = false;
				bool nextForSerial = false;
				// The callback answers frmConnect three times in turn. First it gives an invalid
				// address, then it switches to serial, then it connects with a valid address, so
				// one dialog covers all three checks.
				frm_Diag form = Open(dialog =>
				{
					// An octet of 300 is not a valid IPv4 address. The dialog should stay on the
					// connect-method panel and paint the address red.
					ConnectTcp(dialog, "300.1.2.3", sim.Port);
					// Both conditions must hold. A hidden panel would mean the dialog moved on
					// despite the bad address.
					refused = Find<Panel>(dialog, "panConnectMethod").Visible && Find<TextBox>(dialog, "txtIPAddress").ForeColor == Color.Red;
					// A key typed into the bad address disables Next; the serial port needs no address.
					typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<TextBox>(dialog, "txtIPAddress"), new object[] { new KeyEventArgs(Keys.D3) });
					// Switching to serial after that key must leave Next enabled, because the bad
					// address no longer matters.
					Find<UltraOptionSet>(dialog, "optConnectionMethod").CheckedIndex = (int)ConnectionMode.Serial;
					nextForSerial = Find<Button>(dialog, "cmdNext").Enabled;
					// The second TCP attempt uses the loopback address and really connects.
					ConnectTcp(dialog, "127.0.0.1", sim.Port);
				});
				// The wait stops once the weak slave's fourth cell holds a value instead of "--".
				PumpUntil(() => Row(form, "245-1102") != null && Row(form, "245-1102").Split('|')[3] != "--");
				// This snapshot is compared at the end. Because alerts are awaited in between, a
				// changed row shows that polling kept updating it.
				string before = Row(form, "245-1101");
				ListView alerts = Find<ListView>(form, "lvAlerts");
				PumpUntil(() => alerts.Items.Count > 0);
				Console.WriteLine("refused: " + refused);
				Console.WriteLine("next for serial: " + nextForSerial);
				Console.WriteLine("caption: " + Ui.FindItem(form, "toolConnect").Text);
				foreach (ListViewItem item in Radios(form).Items)
					Console.WriteLine("radio: " + Row(form, item.Text));
				Console.WriteLine("values changed: " + (before != Row(form, "245-1101")));
				foreach (ListViewItem item in alerts.Items)
					Console.WriteLine("alert: " + item.SubItems[1].Text + "|" + item.SubItems[3].Text + "|" + item.SubItems[4].Text);
				// While connected, the same tool disconnects. The caption should then read Connect
				// again.
				Ui.ClickTool(form, "toolConnect");
				Console.WriteLine("after: " + Ui.FindItem(form, "toolConnect").Text);
				Close(form);
			}
		}

		// Over "serial" COM 9 (routed by SERIALNET_PORTS) the radios are listed until the radio
		// is lost, which disconnects.
		[Fact]
		public void SerialConnectListsTheRadiosUntilTheRadioIsLost()
		{
			// This session uses the smaller simulator limit, and the fact expects it to end with
			// the link lost rather than by a user disconnect.
			string output = Program.RunInProgramFolder(nameof(SerialSession));

			Assert.Contains("caption: Disconnect\n", output);
			Assert.Contains("radios: 3\n", output);
			Assert.Contains("after: Connect\n", output);
		}

		public static void SerialSession(string[] args)
		{
			using (RadioOnLoopback sim = new RadioOnLoopback(RadioSim.DiagMode.Serve, 4))
			{
				// The variable maps COM 9 to the simulator's TCP port. It is set before the form
				// opens so the connection can see it.
				Environment.SetEnvironmentVariable("SERIALNET_PORTS", "9=127.0.0.1:" + sim.Port);
				frm_Diag form = Open(dialog =>
				{
					Find<UltraOptionSet>(dialog, "optConnectionMethod").CheckedIndex = (int)ConnectionMode.Serial;
					Find<Button>(dialog, "cmdNext").PerformClick();
				});
				Console.WriteLine("caption: " + Ui.FindItem(form, "toolConnect").Text);
				// No tool click happens here, so the caption can only return to Connect through
				// the link being lost.
				PumpUntil(() => Ui.FindItem(form, "toolConnect").Text == "Connect");
				Console.WriteLine("radios: " + Radios(form).Items.Count);
				Console.WriteLine("after: " + Ui.FindItem(form, "toolConnect").Text);
				Close(form);
			}
		}

		// With logging on, the diagnostics and alerts CSV logs get their header and rows for the
		// radios' packets and the alert.
		[Fact]
		public void LoggingWritesTheDiagnosticsAndAlertsCsvLogs()
		{
			// A fresh folder per run means each Single() below finds exactly the logs this run
			// wrote.
			string folder = Path.Combine(Path.GetTempPath(), "diag-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);

			// The folder reaches the session as args[0].
			Program.RunInProgramFolder(nameof(LogUntilAnAlert), folder);

			string diag = File.ReadAllText(Directory.GetFiles(folder, "NorlavikDiagLog-*.txt").Single());
			string alerts = File.ReadAllText(Directory.GetFiles(folder, "NorlavikDiagAlertsLog-*.txt").Single());
			// Carriage returns are stripped so the header check passes with either line ending.
			Assert.StartsWith("TimeStamp,ID,RadioName,InSignal,InNoise,InMargin,DecodeSuccess,Voltage,Temperature\n", diag.Replace("\r", ""));
			// The master row has the name Master and zeros for the fields the master does not
			// report.
			Assert.Matches(@"\n[^,\n]+,2451000,Master,0,\d+,0,0,1\d\.\d,\d+\.\d\r?\n", diag);
			// The weak slave's row has an empty name and a signal in the 30s or 40s.
			Assert.Matches(@"\n[^,\n]+,2451102,,[34]\d,\d+,\d+,\d+,1\d\.\d,\d+\.\d\r?\n", diag);
			Assert.StartsWith("TimeStamp,ID,RadioName,AlertType,AlertMessage\n", alerts.Replace("\r", ""));
			Assert.Matches(@"\n[^,\n]+,2451102,,SIGNAL,SIGNAL \([34]\d\) fell below alert level\.\r?\n", alerts);
		}

		public static void LogUntilAnAlert(string[] args)
		{
			using (RadioOnLoopback sim = new RadioOnLoopback(RadioSim.DiagMode.Serve, int.MaxValue))
			{
				DiagNetwork network = Network(sim.Port);
				// Both logs are switched on and pointed at the test folder before Connect, so the
				// rows are written from the first packet.
				network.Options.LogDiag = network.Options.LogAlerts = true;
				network.Options.DiagLogPath = network.Options.AlertsLogPath = args[0];
				network.Connect(false);
				// Waiting for three master packets as well as an alert ensures the diagnostics log
				// has rows from more than one poll.
				PumpUntil(() => network.GlobalAlerts.Length > 0 && network.MasterPacketCount >= 3);
				Disconnect(network);
			}
		}

		// Once the radio has returned it, Change EEPROM sets a slave's RS-232 mode to 8-Even-1 through
		// the whole exchange; the radio then reports it and the forms are usable again.
		[Fact]
		public void ChangeEepromSetsASlavesRs232Mode()
		{
			string output = Program.RunInProgramFolder(nameof(ChangeRs232Mode));

			// The change must run through its whole exchange with the radio and report success.
			Assert.Contains("status: Eeprom Change Successful.\n", output);
			// 0x12, chosen below, prints in decimal as 18.
			Assert.Contains("rs232 mode: 18\n", output);
			Assert.Contains("enabled: True\n", output);
		}

		public static void ChangeRs232Mode(string[] args)
		{
			using (RadioOnLoopback sim = new RadioOnLoopback(RadioSim.DiagMode.Serve, int.MaxValue))
			{
				frm_Diag form = Open(dialog => ConnectTcp(dialog, "127.0.0.1", sim.Port));
				PumpUntil(() => Row(form, "245-1101") != null);
				ListViewItem item = Radios(form).Items.Cast<ListViewItem>().First(i => i.Text == "245-1101");
				item.Selected = true;
				// Change EEPROM needs the current value, so the wait lasts until the radio's
				// returned mode is no longer negative.
				PumpUntil(() => ((QuariTix.Radio)item.Tag).RS232_Mode >= 0);
				ComboBox parameter = Find<ComboBox>(form, "cboParameter");
				// The parameter combo holds ChangeItem entries, which are matched by their
				// IntValue code.
				parameter.SelectedItem = parameter.Items.Cast<ChangeItem>().First(i => i.IntValue == frm_ChangeEeprom.RS232_MODE);
				WithDialogs(() => Ui.ClickTool(form, "toolChangeEeprom"), dialog =>
				{
					ComboBox value = Find<ComboBox>(dialog, "comboBox_newValue");
					value.SelectedItem = value.Items.Cast<ChangeItem>().First(i => i.IntValue == 0x12);
					Find<Button>(dialog, "button_change").PerformClick();
					Label label = Find<Label>(dialog, "label_changeStatus");
					// The status label ends either in success or in a text containing Failed. Both
					// stop the wait, so a failure reaches the assert instead of stalling.
					PumpUntil(() => label.Text.EndsWith("Successful.") || label.Text.Contains("Failed"), 40);
					Console.WriteLine("status: " + label.Text);
					Find<Button>(dialog, "button_cancel").PerformClick();
				});
				Console.WriteLine("rs232 mode: " + ((QuariTix.Radio)item.Tag).RS232_Mode);
				// Both the child and its MDI parent must be enabled again after the dialog closes.
				Console.WriteLine("enabled: " + (form.Enabled && form.MdiParent.Enabled));
				Close(form);
			}
		}

		// A change whose value the radio has not returned yet ends in a message, and no change dialog
		// opens; once the radio has returned Network ID High 0 and Low erased to 0xFF, the dialog opens
		// on 255.
		[Fact]
		public void AChangeNotReadYetEndsInAMessageAndAnErasedNetworkIdOpensOn255()
		{
			string output = Program.RunInProgramFolder(nameof(ChangeANetworkIdNotReadYetThenErased));

			// The pattern is anchored at both ends. The output must be exactly one message box
			// (title, text, button) followed by the erased line.
			Assert.Matches(@"^not read: dialog: Norlavik CommPro\nThe Network ID \(Low\) of this radio can't be changed yet\.\nOK\nerased: 255 = NetworkID of: 511\n$", output);
		}

		public static void ChangeANetworkIdNotReadYetThenErased(string[] args)
		{
			using (RadioOnLoopback sim = new RadioOnLoopback(RadioSim.DiagMode.Serve, int.MaxValue))
			{
				frm_Diag form = Open(dialog => ConnectTcp(dialog, "127.0.0.1", sim.Port));
				PumpUntil(() => Row(form, "245-1101") != null);
				ListViewItem item = Radios(form).Items.Cast<ListViewItem>().First(i => i.Text == "245-1101");
				item.Selected = true;
				ComboBox parameter = Find<ComboBox>(form, "cboParameter");
				// The network ID register is chosen before the radio has returned it, so the first
				// click can only show the message.
				parameter.SelectedItem = parameter.Items.Cast<ChangeItem>().First(i => i.IntValue == frm_ChangeEeprom.NETWORK_ID_LOW);
				// AnswerDialogs returns the text of each message box it answers. No change dialog
				// may open here.
				foreach (string text in AnswerDialogs(() => Ui.ClickTool(form, "toolChangeEeprom")))
					Console.WriteLine("not read: dialog: " + text);
				((QuariTix.Radio)item.Tag).Update(new F2Packet(Packet(0xF2, 0x25, 0x66, 0x9D, 0x0F, 0x41, 0)));
				((QuariTix.Radio)item.Tag).Update(new F2Packet(Packet(0xF2, 0x25, 0x66, 0x9D, 0x0F, 0x2E, 0xFF)));
				// After the two F2 updates feed the register values in directly, the same click
				// opens the change dialog. The expected output shows it on 255.
				WithDialogs(() => Ui.ClickTool(form, "toolChangeEeprom"), dialog =>
				{
					Console.WriteLine("erased: " + Find<ComboBox>(dialog, "comboBox_newValue").Text);
					Find<Button>(dialog, "button_cancel").PerformClick();
				});
				Close(form);
			}
		}

		// The connection and the plot switches are kept in DiagNetworkSettings.xml after a
		// connect and a close, and the next connect dialog offers them.
		[Fact]
		public void ConnectionAndPlotSwitchesAreKeptInTheSettings()
		{
			string output = Program.RunInProgramFolder(nameof(ConnectToggleNoiseAndClose));

			// Open deleted the settings file, so these values come only from this connect and the
			// close that follows.
			Assert.Matches(@"kept: IP \d+ noise False\n", output);
			Assert.Matches(@"offered: True 127\.0\.0\.1 (\d+)\n", output);
			// The port saved to the file must be the same one the next connect dialog fills in.
			Assert.Equal(Regex.Match(output, @"kept: IP (\d+)").Groups[1].Value, Regex.Match(output, @"offered: True 127\.0\.0\.1 (\d+)").Groups[1].Value);
		}

		public static void ConnectToggleNoiseAndClose(string[] args)
		{
			using (RadioOnLoopback sim = new RadioOnLoopback(RadioSim.DiagMode.Serve, int.MaxValue))
			{
				frm_Diag form = Open(dialog => ConnectTcp(dialog, "127.0.0.1", sim.Port));
				// Clicking turns noise plotting off. The expected output shows noise False after
				// the save.
				Ui.ClickTool(form, "toolPlotNoise");
				Close(form);
				// A new options object reads what the closed form left in DiagNetworkSettings.xml.
				DiagNetworkOptions options = new DiagNetworkOptions();
				Console.WriteLine("kept: " + options.ConnectionManager.Mode + " " + options.ConnectionManager.IPPort + " noise " + options.PlotNoise);
				Form mdi = new Form { IsMdiContainer = true };
				mdi.Show();
				// A second form on a new MDI parent opens its connect dialog. The dialog is closed
				// without connecting, just to read what it offers.
				form = new frm_Diag(mdi, null);
				WithDialogs(() => Ui.ClickTool(form, "toolConnect"), dialog =>
				{
					Console.WriteLine("offered: " + (Find<UltraOptionSet>(dialog, "optConnectionMethod").CheckedIndex == (int)ConnectionMode.IP)
						+ " " + Find<TextBox>(dialog, "txtIPAddress").Text + " " + Find<TextBox>(dialog, "txtIPPort").Text);
					dialog.Close();
				});
				Close(form);
			}
		}

		// A network saved to an .inw file opens from the shell's command line in Diagnostics
		// with its radios and plot switches; a file that is not a network ends in a message.
		[Fact]
		public void SavedNetworkOpensFromTheCommandLineAndABadFileIsReported()
		{
			string file = Path.Combine(Path.GetTempPath(), "diag-" + Guid.NewGuid().ToString("N") + ".inw");
			// The bad file is written up front and passed as the second argument to the opening
			// session.
			File.WriteAllText(file + ".bad.inw", "not a network");

			// The first session saves the network to file, and the second opens both files through
			// frm_Main.
			Program.RunInProgramFolder(nameof(SaveNetwork), file);
			string output = Program.RunInProgramFolder(nameof(OpenFromCommandLine), file, file + ".bad.inw");

			Assert.Contains("child: Diagnostics\n", output);
			// After loading, the master row has an empty name and "--" in every value cell.
			Assert.Contains("radio: 245-1000||MASTER|--|--|--|--|--|--\n", output);
			Assert.Contains("radio: 245-1101||SLAVE|--|", output);
			Assert.Contains("radio: 245-1102||SLAVE|--|", output);
			Assert.Contains("noise plotted: False\n", output);
			// Opening the bad file ends in a message naming its path.
			Assert.Contains("dialog: Norlavik CommPro\nCould not open the network file (" + file + ".bad.inw).", output);
			Assert.Contains("bad radios: 0\n", output);
		}

		public static void SaveNetwork(string[] args)
		{
			using (RadioOnLoopback sim = new RadioOnLoopback(RadioSim.DiagMode.Serve, int.MaxValue))
			{
				DiagNetwork network = Network(sim.Port);
				network.Connect(false);
				// Saving waits until all three radios are listed and each has a role other than
				// "--".
				PumpUntil(() => network.ResultsMap.Count == 3 && network.ResultsMap.Values.Cast<QuariTix.Radio>().All(r => r.Role != "--"));
				// Plot noise is switched off before the save, so the loaded form should show the
				// noise tool unchecked.
				network.PlotNoise = false;
				Disconnect(network);
				network.SaveToFile(args[0], false, null);
			}
		}

		public static void OpenFromCommandLine(string[] args)
		{
			frm_Main main = null;
			// frm_Main receives the saved file as its command line, and any message boxes raised
			// while it is built are printed.
			foreach (string text in Ui.AnswerDialogs(() => main = new frm_Main(new[] { args[0] })))
				Console.WriteLine("dialog: " + text);
			Form child = main.ActiveMdiChild;
			Console.WriteLine("child: " + child.Text);
			foreach (ListViewItem item in Radios(child).Items)
				Console.WriteLine("radio: " + Row(child, item.Text));
			Console.WriteLine("noise plotted: " + ((ToolStripButton)Ui.FindItem(child, "toolPlotNoise")).Checked);
			Ui.AnswerDialogs(() => main.Close(), DialogResult.No);
			// The bad file goes through the same path. It should leave an active child with no
			// radios.
			foreach (string text in Ui.AnswerDialogs(() => main = new frm_Main(new[] { args[1] })))
				Console.WriteLine("dialog: " + text);
			Console.WriteLine("bad radios: " + Radios(main.ActiveMdiChild).Items.Count);
			Ui.AnswerDialogs(() => main.Close(), DialogResult.No);
		}

		// The selected radio's signal history is graphed over seconds; the Noise switch empties and
		// refills the noise series.
		[Fact]
		public void SelectedRadiosHistoryIsGraphedAndTheNoiseSwitchHidesItsSeries()
		{
			string output = Program.RunInProgramFolder(nameof(GraphTheWeakSlave));

			Assert.Contains("signal is history: True\n", output);
			Assert.Contains("seconds from first point: True\n", output);
			Assert.Contains("noise off: 0\n", output);
			Assert.Contains("noise on again: True\n", output);
		}

		public static void GraphTheWeakSlave(string[] args)
		{
			using (RadioOnLoopback sim = new RadioOnLoopback(RadioSim.DiagMode.Serve, int.MaxValue))
			{
				frm_Diag form = Open(dialog => ConnectTcp(dialog, "127.0.0.1", sim.Port));
				PumpUntil(() => Row(form, "245-1102") != null);
				ListViewItem item = Radios(form).Items.Cast<ListViewItem>().First(i => i.Text == "245-1102");
				item.Selected = true;
				// In this chart, series 0 holds signal and series 1 holds noise. Each Y list is
				// read through ChartValues.
				ChartDataSeriesCollection series = Find<C1Chart>(form, "c1Chart1").ChartGroups[0].ChartData.SeriesList;
				PumpUntil(() => ChartValues(series[0].Y).Length >= 3);
				GraphData[] history = ((QuariTix.Radio)item.Tag).DiagDataHistory.Cast<GraphData>().ToArray();
				double[] signal = ChartValues(series[0].Y), seconds = ChartValues(series[0].X);
				// This is the span in seconds between the first and last history points. The last
				// X value must match it within a millisecond.
				double span = (history.Last().TimeStamp - history[0].TimeStamp).TotalSeconds;
				// The signal series must equal the radio's history, point by point and in order.
				Console.WriteLine("signal is history: " + history.Select(p => (double)p.SignalIn).SequenceEqual(signal));
				Console.WriteLine("seconds from first point: " + (seconds[0] == 0 && Math.Abs(seconds[signal.Length - 1] - span) < 0.001));
				// The first click turns noise off and empties series 1. The second refills it to
				// the signal series' length.
				Ui.ClickTool(form, "toolPlotNoise");
				Console.WriteLine("noise off: " + ChartValues(series[1].Y).Length);
				Ui.ClickTool(form, "toolPlotNoise");
				Console.WriteLine("noise on again: " + (ChartValues(series[1].Y).Length == ChartValues(series[0].Y).Length));
				Close(form);
			}
		}

		// The parser frames packets by start code and length, drops bad checksums and addresses outside
		// the accepted ranges, completes an abbreviated F5 address from the master's, decodes the
		// fields, writes poll, write and commit requests with their checksums, and reports a link
		// that the radio closes.
		[Fact]
		public void ParserFramesChecksAndDecodesPacketsAndWritesRequests()
		{
			// Port 0 lets the system pick a free port. The accepted socket plays the radio, and
			// the listener is stopped after that one accept.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			socket.Connect((IPEndPoint)listener.LocalEndpoint);
			Socket radio = listener.AcceptSocket();
			listener.Stop();
			DiagParser parser = new DiagParser(socket);
			List<DiagnosticPacket> packets = new List<DiagnosticPacket>();
			// One handler serves all four event types. The new newF2EventHandler(add) style wraps
			// it for the others. The lock guards the list between the handler's Add and the count
			// read in the wait below.
			newF0EventHandler add = (sender, e) => { lock (packets) packets.Add(e.Packet); };
			parser.f0Event += add;
			parser.f2Event += new newF2EventHandler(add);
			parser.f5Event += new newF5EventHandler(add);
			parser.f8Event += new newF8EventHandler(add);
			bool disconnected = false;
			parser.disconnectedEvent += delegate { disconnected = true; };
			parser.start();
			// Byte 7 of this 8-byte packet is its checksum. Flipping its low bit makes the
			// checksum fail, while start code and length still frame it.
			byte[] badChecksum = Packet(0xF2, 0x25, 0x66, 0x38, 0x0D, 0x80, 2);
			badChecksum[7] ^= 1;
			// The stream is two stray bytes, an F2 whose address the parser should reject, the bad
			// checksum, then F0, F5, F8 and a good F2. Only the last four are expected out, in
			// that order.
			byte[][] stream = {
				new byte[] { 0x00, 0x13 },
				Packet(0xF2, 0x29, 0x32, 0xE0, 0x0D, 0x80, 2),
				badChecksum,
				Packet(0xF0, 0x25, 0x66, 0x38, 0, 0x01, 0x02, 0x80 | 36, 0, 0, 128, 100, 15),
				Packet(0xF5, 0x05, 0x66, 0x9E, 0, 40, 0, 0, 0, 0, 0),
				Packet(0xF8, 0x0D, 0x91, 86, 0x25, 0x66, 0x9D, 1, 255, 96, 36, 0x10, 0, 128, 100, 128, 9, 15, 0x25, 0x66, 0x9E, 76, 0x01, 0x02, 0x15, 0xE0),
				Packet(0xF2, 0x25, 0x66, 0x38, 0x0D, 0x80, 2) };
			// All of it is sent in one write, so the parser has to split packets out of a single
			// buffer.
			radio.Send(stream.SelectMany(b => b).ToArray());
			// Four packets are awaited: F0, F5, F8 and F2.
			PumpUntil(() => { lock (packets) return packets.Count >= 4; }, 5);
			parser.sendF8Packet(2451101, 0xD91);
			parser.sendF9Packet(2451101, 5);
			parser.sendFAPacket(2451101, 0xD91);
			// Each request is seven bytes plus a checksum, so the three requests make 24 bytes.
			// Receive may return fewer, hence the loop.
			byte[] requests = new byte[24];
			for (int n = 0; n < 24; )
				n += radio.Receive(requests, n, 24 - n, SocketFlags.None);
			// Closing the radio end should make the parser raise disconnectedEvent.
			radio.Close();
			PumpUntil(() => disconnected, 5);
			parser.shutdown();
			socket.Close();

			Assert.True(disconnected);

			Assert.Equal(4, packets.Count);
			F0Packet master = (F0Packet)packets[0];
			// The F0 address bytes 0x25 0x66 0x38 give 2451000, and the flag byte 0x80 | 36 gives
			// noise 20 with poll flow control set.
			Assert.Equal(new object[] { 2451000, 20, true, 258, 15 }, new object[] { master.address, master.noise, master.pollFlowControl, master.bytesSent, master.firmwareVersion });
			// The F5 carries only 0x05 0x66 0x9E. It is expected to arrive completed as 2451102
			// after the master's 2451000.
			Assert.Equal(new[] { 2451102, 40 }, new[] { packets[1].address, ((F5Packet)packets[1]).bytesSent });
			// Decoded alone, with no master seen, this F5's address must fail the range check.
			Assert.False(new F5Packet(Packet(0xF5, 0x0F, 0x42, 0x40, 0, 40, 0, 0, 0, 0, 0)).isValidAddress);
			F8Packet slave = (F8Packet)packets[2];
			// The raw bytes 86, 96 and 36 decode as 70, 80 and 20, each 16 lower. The one repeater
			// is 2451102 with 60 (raw 76) and 258 (0x01 0x02).
			Assert.Equal(new[] { 2451101, 0xD91, 9, 70, 80, 20, 100, 1, 2451102, 60, 258 },
				new[] { slave.address, slave.eepromAddress, slave.eepromValue, slave.signalAtMaster, slave.signalIn, slave.noiseIn, slave.decodeSuccess,
					slave.numRepeaters, slave.repeaterData[0, 0], slave.repeaterData[0, 1], slave.repeaterData[0, 2] });
			Assert.False(slave.dtrStatus);
			Assert.Equal(new[] { 2451000, 0xD80, 2 }, new[] { packets[3].address, ((F2Packet)packets[3]).eepromAddress, ((F2Packet)packets[3]).eepromValue });
			// 2451101 is written as 0x25 0x66 0x9D, followed by a 0 byte and the 16-bit value high
			// byte first. Each request carries its own checksum.
			Assert.Equal(Packet(0xF8, 0x25, 0x66, 0x9D, 0, 0x0D, 0x91).Concat(Packet(0xF9, 0x25, 0x66, 0x9D, 0, 5, 5)).Concat(Packet(0xFA, 0x25, 0x66, 0x9D, 0, 0x0D, 0x91)), requests);
		}

		// A low signal raises one SIGNAL alert, latched until the alerts are cleared; each alert is
		// handed to the harvester once.
		[Fact]
		public void SignalAlertIsLatchedUntilClearedAndHarvestedOnce()
		{
			// Each later update's signal is the value passed. The alert should trigger at 40 and
			// quote it.
			QuariTix.Radio radio = new QuariTix.Radio(SlaveReply(80), new AlertsConfiguration());
			radio.Update(SlaveReply(40), 0);
			// 38 is still low but must not raise a second alert while the first stays latched.
			radio.Update(SlaveReply(38), 0);
			// The first read hands over the pending alert. The second read, with nothing new,
			// gives null.
			DiagAlertLogEntry[] first = radio.LastAlerts;
			DiagAlertLogEntry[] again = radio.LastAlerts;
			// Clearing unlatches the alert, so the low 39 raises a new one.
			radio.ClearAllTriggeredAlerts();
			radio.Update(SlaveReply(39), 0);

			Assert.Equal("SIGNAL (40) fell below alert level.", first.Single().Message);
			Assert.Equal(DiagAlertLogEntry.ALERT_SIGNAL, first[0].AlertType);
			Assert.Null(again);
			Assert.Equal("SIGNAL (39) fell below alert level.", radio.LastAlerts.Single().Message);
		}

		// An enabled low power mode or diagnostics register reads as its mode number, the value plus one.
		[Fact]
		public void EnabledRegistersReadAsTheirModeNumbers()
		{
			QuariTix.Radio radio = new QuariTix.Radio(2451101, null, new AlertsConfiguration());
			// The register written here holds 2 and should read as mode 3. The next one holds 0
			// and should read as mode 1. The two strings differ in spacing, and both are pinned.
			radio.Update(new F2Packet(Packet(0xF2, 0x25, 0x66, 0x9D, 0x0F, 0x39, 2)));
			radio.Update(new F2Packet(Packet(0xF2, 0x25, 0x66, 0x9D, 0x0F, 0x3C, 0)));

			Assert.Equal("Enabled(3)", radio.LowPowerModeString);
			Assert.Equal("Enabled (1)", radio.DiagnosticsString);
		}

		// The switch that turns all alerts on for new radios is kept through a save and a load.
		[Fact]
		public void AllAlertsDefaultIsKeptThroughSaveAndLoad()
		{
			AlertsConfiguration saved = new AlertsConfiguration();
			saved.DefaultAllAlertsEnabled = false;
			AlertsConfiguration loaded = new AlertsConfiguration();

			// LoadFromString must succeed and carry the switch through the save.
			Assert.True(loaded.LoadFromString(saved.SaveToString()));
			Assert.False(loaded.DefaultAllAlertsEnabled);
		}

		// A log that is never shut down already holds its header and rows.
		[Fact]
		public void ALogNeverShutDownHoldsItsRows()
		{
			string folder = Path.Combine(Path.GetTempPath(), "diag-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			DiagFileLogger logger = new DiagFileLogger(folder, DiagFileLogger.MODE_ALERTS);
			// No Shutdown happens before the read, so the header and row must already be on disk.
			logger.Log(new DiagAlertLogEntry(2451102, "", "SIGNAL (40) fell below alert level.", DiagAlertLogEntry.ALERT_SIGNAL));

			// FileShare.ReadWrite lets the file be read while the logger still has it open for
			// writing.
			using (StreamReader reader = new StreamReader(new FileStream(Directory.GetFiles(folder).Single(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
				Assert.Matches(@"^TimeStamp,ID,RadioName,AlertType,AlertMessage\r?\n[^,\n]+,2451102,,SIGNAL,SIGNAL \(40\) fell below alert level\.\r?\n$", reader.ReadToEnd());
			logger.Shutdown();
		}

		// A slave's reply before the master is known, and focused polling of a radio not yet
		// listed, keep the link up; the unlisted radio is asked for its first register.
		[Fact]
		public void ASlaveBeforeTheMasterAndAFocusedUnlistedRadioKeepTheLinkUp()
		{
			string output = Program.RunInProgramFolder(nameof(SlaveFirstThenFocusOnAnUnlistedRadio));

			Assert.Contains("both replies taken: True\n", output);
			Assert.Contains("focused request: " + BitConverter.ToString(Packet(0xF8, 0x25, 0x66, 0xFF, 0, 0x0D, 0x80)) + "\n", output);
		}

		public static void SlaveFirstThenFocusOnAnUnlistedRadio(string[] args)
		{
			byte[] focused = null;
			using (RadioOnLoopback sim = new RadioOnLoopback((stream, count) =>
			{
				// The simulator sends two slave replies before any master packet. It then reads
				// 8-byte requests until one's low address byte, index 3, is 0xFF.
				byte[] reply = SlaveReply(80).rawPacket;
				stream.Write(reply, 0, reply.Length);
				stream.Write(reply, 0, reply.Length);
				byte[] request = new byte[8];
				while (focused == null)
				{
					for (int n = 0; n < 8; )
						n += stream.Read(request, n, 8 - n);
					if (request[3] == 0xFF)
						focused = request;
				}
			}, 0))
			{
				DiagNetwork network = Network(sim.Port);
				network.Connect(false);
				// 2451199 has no radio behind it. Its address bytes are 0x25 0x66 0xFF, which is
				// how the simulator spots the focused request.
				network.Poller.focusRadio = 2451199;
				network.Poller.focusedPolling = true;
				// Only the slave may be listed, and both of its replies must count, while the
				// focused request is awaited as well.
				PumpUntil(() => network.ResultsMap.Count == 1 && ((QuariTix.Radio)network.ResultsMap[2451101]).TotalPollsReceived >= 2 && focused != null);
				Console.WriteLine("both replies taken: " + (((QuariTix.Radio)network.ResultsMap[2451101]).TotalPollsReceived >= 2));
				Console.WriteLine("focused request: " + BitConverter.ToString(focused));
				Disconnect(network);
			}
		}

		// Polls alternate between the VSWR register and the configuration registers; a register is
		// asked again until it is answered.
		[Fact]
		public void PollsAlternateVswrAndTheNextUnansweredRegister()
		{
			QuariTix.Radio radio = new QuariTix.Radio(2451101, null, new AlertsConfiguration());
			// Each read of NextAddressToPoll advances the poller. With no answers yet, reads
			// alternate between VSWR and the first configuration register, which is asked again.
			int[] before = { radio.NextAddressToPoll, radio.NextAddressToPoll, radio.NextAddressToPoll, radio.NextAddressToPoll };
			// This answers register 0x0D80. Afterwards the next configuration read moves on to
			// BAUD_RATE_LOW.
			radio.Update(new F2Packet(Packet(0xF2, 0x25, 0x66, 0x9D, 0x0D, 0x80, 3)));
			int[] after = { radio.NextAddressToPoll, radio.NextAddressToPoll };

			Assert.Equal(new[] { QuariTix.Radio.VSWR_REFLECTED, QuariTix.Radio.MODEM_MODE, QuariTix.Radio.VSWR_REFLECTED, QuariTix.Radio.MODEM_MODE }, before);
			Assert.Equal(new[] { QuariTix.Radio.VSWR_REFLECTED, QuariTix.Radio.BAUD_RATE_LOW }, after);
		}

		// An EEPROM change for a radio that does not answer ends failed, and polling resumes.
		[Fact]
		public void EepromChangeForARadioThatDoesNotAnswerFailsAndPollingResumes()
		{
			string output = Program.RunInProgramFolder(nameof(ChangeASilentRadio));

			Assert.Contains("states: " + EepromChanger.STATE_CHANGE_PENDING + " " + EepromChanger.STATE_FINAL_FAIL + "\n", output);
			Assert.Contains("paused: False\n", output);
		}

		public static void ChangeASilentRadio(string[] args)
		{
			using (RadioOnLoopback sim = new RadioOnLoopback(RadioSim.DiagMode.Serve, int.MaxValue))
			{
				DiagNetwork network = Network(sim.Port);
				network.Connect(false);
				// 2451199 is not served by the simulator, so the change can never be acknowledged.
				EepromChanger changer = new EepromChanger(network.Parser, network.Poller, 2451199, QuariTix.Radio.RETRY_ODDS, 5);
				// The state is captured right after construction. The test expects it to be
				// pending.
				int pending = changer.State;
				PumpUntil(() => changer.State != EepromChanger.STATE_CHANGE_PENDING);
				Console.WriteLine("states: " + pending + " " + changer.State);
				// After the final failure, the poller must no longer be paused.
				Console.WriteLine("paused: " + network.Poller.Paused);
				Disconnect(network);
			}
		}
	}
}
