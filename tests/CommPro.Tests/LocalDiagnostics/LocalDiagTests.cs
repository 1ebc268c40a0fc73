using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Chart;
using DorneRix;
using Infragistics.Win.UltraWinListBar;
using LocalDiagnostics;
using Xunit;
using static CommPro.Tests.LocalDiagnostics.LocalDiagUi;
using static CommPro.Tests.Ui;

namespace CommPro.Tests.LocalDiagnostics
{
	public class LocalDiagTests
	{
		private static LocalDiagPacket Packet(int channel, int noise, int signal, int vswr = 0, int current = 0)
		{
			return new LocalDiagPacket(Frame(channel, noise, signal, vswr, current));
		}

		private static byte[] Frame(int channel, int noise, int signal, int vswr, int current)
		{
			byte[] frame = { 0xF0, (byte)channel, (byte)noise, (byte)signal, 1, 2, (byte)vswr, (byte)current, 0 };
			for (int i = 1; i < 8; i++)
				frame[8] ^= frame[i];
			return frame;
		}

		// The shell lists the real plug-in with its icon; picking it opens the form and its connect dialog.
		[Fact]
		public void ShellListsLocalDiagnosticsAndPickingItOpensTheConnectDialog()
		{
			string output = Program.RunInProgramFolder(nameof(PickLocalDiagnostics));

			Assert.Contains("item: Local Diagnostics icon: True", output);
			Assert.Contains("dialog: Connect to Radio", output);
			Assert.Contains("child: Local Diagnostics Not Connected", output);
		}

		public static void PickLocalDiagnostics(string[] args)
		{
			frm_Main main = new frm_Main(new string[0]);
			Ui.Pump(300);
			UltraListBar bar = Find<UltraListBar>(main, "ultraListBar1");
			foreach (Item item in bar.Groups["Norlavik"].Items)
				Console.WriteLine("item: " + item.Text + " icon: " + (item.Appearance.Image is Image));
			Button button = Ui.ListBarButton(main, "Local Diagnostics");
			WithDialogs(() => button.PerformClick(), dialog =>
			{
				Console.WriteLine("dialog: " + dialog.Text);
				Find<Button>(dialog, "cmdCancel").PerformClick();
			});
			Console.WriteLine("child: " + main.ActiveMdiChild.Text + " " + Text(main.ActiveMdiChild, "labStatusLeft"));
			main.Close();
		}

		// Over TCP, an empty address is refused in red; then the dialog reports the link, and the
		// chart and the averages fill.
		[Fact]
		public void TcpConnectRefusesAnEmptyAddressThenFillsTheChartAndAverages()
		{
			using (RadioOnLoopback radio = new RadioOnLoopback(RadioSim.LocalMode.Serve, int.MaxValue))
			{
				bool refused = false, connected = false;
				frm_LocalDiag form = Open(dialog =>
				{
					ConnectTcp(dialog, "", radio.Port);
					refused = Find<Panel>(dialog, "panConnectMethod").Visible && Find<TextBox>(dialog, "txtIPAddress").ForeColor == Color.Red;
					ConnectTcp(dialog, "127.0.0.1", radio.Port);
					connected = ((frmConnect)dialog).Connected;
				});
				PumpUntil(() => Packets(form) >= 240);

				Assert.True(refused);
				Assert.True(connected);
				Assert.Equal("Connected: 127.0.0.1:" + radio.Port, Text(form, "labStatusLeft"));
				ChartDataSeries signal = Find<C1Chart>(form, "c1Chart1").ChartGroups[0].ChartData.SeriesList[0];
				Assert.Equal(112, ChartValues(signal.Y).Length);
				Assert.Equal(902.23, ChartValues(signal.X)[0], 3);
				int snr = int.Parse(Text(form, "label_AvgSNR_Value"));
				Assert.Equal(int.Parse(Text(form, "label_AvgSignal_Value")) - int.Parse(Text(form, "label_AvgNoise_Value")), snr);
				Assert.Equal(snr <= 15 ? Color.Red : snr <= 25 ? Color.Yellow : Color.LawnGreen, Find<Label>(form, "label_AvgSNR_Value").BackColor);
				Assert.NotEqual("--", Text(form, "label_AvgVSWR_Value"));
				Close(form);
			}
		}

		// Over "serial" COM 7 (routed by SERIALNET_PORTS) the values fill until the radio is lost.
		[Fact]
		public void SerialConnectFillsTheAveragesUntilTheRadioIsLost()
		{
			using (RadioOnLoopback radio = new RadioOnLoopback(RadioSim.LocalMode.Serve, 400))
			{
				Environment.SetEnvironmentVariable("SERIALNET_PORTS", "7=127.0.0.1:" + radio.Port);
				frm_LocalDiag form = Open(dialog => Find<Button>(dialog, "cmdNext").PerformClick());
				string status = Text(form, "labStatusLeft");
				PumpUntil(() => Text(form, "labStatusLeft") == "Not Connected");

				Assert.Equal("Connected: COM7", status);
				Assert.Equal("Not Connected", Text(form, "labStatusLeft"));
				Assert.Equal(400, Packets(form));
				Assert.NotEqual("--", Text(form, "label_AvgSNR_Value"));
				Assert.Equal("Connect", Ui.FindItem(form, "toolConnect").Text);
				Close(form);
			}
		}

		// Pause freezes the values and enables Document, which writes the PDF report.
		[Fact]
		public void PauseFreezesTheValuesAndDocumentWritesThePdf()
		{
			string folder = Path.Combine(Path.GetTempPath(), "localdiag-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			using (RadioOnLoopback radio = new RadioOnLoopback(RadioSim.LocalMode.Serve, int.MaxValue))
			{
				frm_LocalDiag form = Open(dialog => ConnectTcp(dialog, "127.0.0.1", radio.Port));
				PumpUntil(() => Packets(form) >= 240);
				Ui.ClickTool(form, "toolPause");
				int paused = Packets(form);
				Ui.Pump(300);
				Assert.Equal(paused, Packets(form));
				Assert.True(Ui.FindItem(form, "toolDocument").Enabled);

				// Mono's save dialog: the file name box holds the report's name; then Save. Other dialogs: closed.
				WithDialogs(() => Ui.ClickTool(form, "toolDocument"), dialog =>
				{
					if (!TypeFileName(dialog, name => Path.Combine(folder, name)))
						dialog.Close();
				});
				Close(form);
			}
			string pdf = File.ReadAllText(Path.Combine(folder, "Norlavik-LocalDiagnostics.pdf"));
			Directory.Delete(folder, true);
			Assert.StartsWith("%PDF", pdf);
			// The chart's image, 17 x 10 twentieths of the page's 720-point frame.
			Assert.Contains("/Width 612/Height 360", pdf);
		}

		// Disconnect stops the parser and brings the form back to "not connected".
		[Fact]
		public void DisconnectReturnsTheFormToNotConnected()
		{
			using (RadioOnLoopback radio = new RadioOnLoopback(RadioSim.LocalMode.Serve, int.MaxValue))
			{
				frm_LocalDiag form = Open(dialog => ConnectTcp(dialog, "127.0.0.1", radio.Port));
				PumpUntil(() => Packets(form) > 0);
				Ui.ClickTool(form, "toolConnect");
				// A packet the parser had already handed over may still be shown.
				Ui.Pump(200);
				int packets = Packets(form);
				Ui.Pump(300);

				Assert.Equal("Not Connected", Text(form, "labStatusLeft"));
				Assert.Equal(packets, Packets(form));
				Assert.False(Ui.FindItem(form, "toolPause").Enabled);
				Close(form);
			}
		}

		// The parser hands on every radio frame over a socket and reports the reset link once.
		[Fact]
		public void ParserDeliversTheRadiosFramesThenReportsTheLostLink()
		{
			using (RadioOnLoopback radio = new RadioOnLoopback(RadioSim.LocalMode.Serve, 150))
			{
				Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				socket.Connect(IPAddress.Loopback, radio.Port);
				LocalDiagParser parser = new LocalDiagParser(false, socket);
				int packets = 0;
				List<int> lost = new List<int>();
				ManualResetEvent done = new ManualResetEvent(false);
				parser.newPacketEvent += (s, e) => packets++;
				parser.disconnectedEvent += (s, e) => { lost.Add(e.disconnectType); done.Set(); };
				parser.start();

				Assert.True(done.WaitOne(10000));
				Thread.Sleep(200);
				Assert.Equal(150, packets);
				Assert.Equal(new[] { DisconnectedEventArgs.DISCONNECTED_IP }, lost);
				Assert.False(parser.isRunning);
				parser.shutdown();
			}
		}

		// A frame whose checksum (XOR of bytes 1-7) does not match is dropped; the next one is read. A
		// link that the radio closes is reported as lost.
		[Fact]
		public void ParserDropsAFrameWithABadChecksumDecodesTheOthersAndReportsAClosedLink()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			socket.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
			List<LocalDiagPacket> packets = new List<LocalDiagPacket>();
			LocalDiagParser parser = new LocalDiagParser(false, socket);
			parser.newPacketEvent += (s, e) => { lock (packets) packets.Add(e.Packet); };
			ManualResetEvent closed = new ManualResetEvent(false);
			parser.disconnectedEvent += (s, e) => closed.Set();
			parser.start();
			byte[] bad = Frame(6, 90, 50, 0, 0);
			bad[8] ^= 1;
			using (Socket radio = listener.AcceptSocket())
				radio.Send(Frame(5, 100, 60, 51, 255).Concat(bad).Concat(Frame(7, 95, 55, 0, 0)).ToArray());
			listener.Stop();
			bool reported = closed.WaitOne(5000);
			parser.shutdown();

			Assert.True(reported);

			Assert.Equal(new[] { 5, 7 }, packets.Select(p => p.frequencyNumber));
			LocalDiagPacket first = packets[0];
			Assert.Equal(new[] { -100, -60, 1, 2, 20, 2000 }, new[] { first.noise, first.signal, first.bytesTransmitted, first.bytesReceived, first.vswr, first.transmitCurrent });
		}

		// The band is chosen at packet 80: 2.4 GHz when both ends of 0-239 were heard, else 900 MHz.
		[Fact]
		public void BandIsChosenAtPacket80FromTheChannelsHeard()
		{
			LocalDiagDataManager wide = new LocalDiagDataManager(false);
			LocalDiagDataManager narrow = new LocalDiagDataManager(false);
			for (int i = 0; i < 79; i++)
			{
				wide.addPacket(Packet(i * 3, 100, 60));
				narrow.addPacket(Packet(i, 100, 60));
			}
			Assert.Equal(LocalDiagDataManager.BAND_UNKNOWN, wide.Band);
			wide.addPacket(Packet(237, 100, 60));
			narrow.addPacket(Packet(79, 100, 60));

			Assert.Equal(LocalDiagDataManager.BAND_24, wide.Band);
			Assert.Equal(80, wide.FrequencyNumbers.Length);
			Assert.Equal(2400.0, wide.FrequencyNumbers[0]);
			Assert.Equal(LocalDiagDataManager.BAND_900, narrow.Band);
			Assert.Equal(112, narrow.FrequencyNumbers.Length);
			Assert.Equal(902.23, narrow.FrequencyNumbers[0], 3);
		}

		// Averages take each channel's latest reading; a signal of 0 counts as -160 dBm; SNR = signal - noise.
		// Before any packet they keep their starting values.
		[Fact]
		public void AveragesUseEachChannelsLatestReading()
		{
			LocalDiagDataManager manager = new LocalDiagDataManager(false);
			manager.update();
			Assert.Equal(LocalDiagDataManager.MIN_SIGNAL, manager.AverageSignal);
			manager.addPacket(Packet(1, 100, 60, 51, 255));
			manager.addPacket(Packet(1, 110, 70, 0, 0));
			manager.addPacket(Packet(2, 100, 0, 102, 0));
			manager.update();

			Assert.Equal(-115, manager.AverageSignal);
			Assert.Equal(-105, manager.AverageNoise);
			Assert.Equal(-10, manager.AverageSNR);
			Assert.Equal(20, manager.AverageVSWR);
			Assert.Equal(0, manager.AverageXmitCurrent);
			Assert.Equal(3, manager.TotalPackets);
		}
	}
}
