/*
 * Tests the spectrum analyzer in two layers: RadioType and SpectrumDataManager directly, on frames
 * built by Frame, and the whole plug-in through the shell in a child process. For shell scenarios,
 * Run starts a radio simulator on a loopback port and routes COM1 to it through SERIALNET_PORTS
 * before launching the child. The child opens the chart with StartAnalyzer and uses Answer to play
 * the user on each modal form, with s_tolerance and s_report carrying values into Answer. Field,
 * Chart, Points and Zones read the form's private state by reflection, and each scenario prints
 * what it found for the parent test to check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorneRix;
using SpectrumAnalyzer;
using Xunit;

namespace CommPro.Tests.SpectrumAnalyzer
{
	public class SpectrumAnalyzerTests
	{
		private static byte[] Frame(int length, byte level)
		{
			// Every byte holds level except the last, which is 0xFF; Frame(113, 10) is 112 bytes
			// of 10 followed by 0xFF. length must be at least 1. The length alone selects the band
			// in these tests: 242 bytes read as 2.4GHz, 113 as 900MHz.
			byte[] frame = Enumerable.Repeat(level, length).ToArray();
			frame[length - 1] = 0xFF;
			return frame;
		}

		[Fact]
		public void DetectPicksTheBandFromTheFrameLengthAfterTheFirstFrame()
		{
			RadioType radio = new RadioType();
			// The first frame is left out, so a cut one at the start does not count.
			radio.Detect(new Queue(new[] { Frame(5, 1), Frame(242, 1), Frame(242, 1) }));
			// The 5-byte frame is skipped as the first one; the two 242-byte frames decide the
			// band, and 241 channels is one less than their length.
			Assert.True(radio.IsValid);
			Assert.Equal("2.4GHz", radio.Description);
			Assert.Equal(241, radio.NumberChannels);

			// The same object is reused, so each Detect replaces the previous result; here the
			// leading 242-byte frame is ignored.
			radio.Detect(new Queue(new[] { Frame(242, 1), Frame(113, 1), Frame(113, 1) }));
			Assert.True(radio.IsValid);
			Assert.Equal("900MHz", radio.Description);
			Assert.Equal(7, radio.ChannelsPerZone);

			// A length that fits neither band leaves the radio invalid, and so does a queue
			// holding only the first frame, which leaves nothing to judge.
			radio.Detect(new Queue(new[] { Frame(113, 1), Frame(20, 1), Frame(20, 1) }));
			Assert.False(radio.IsValid);
			radio.Detect(new Queue(new[] { Frame(113, 1) }));
			Assert.False(radio.IsValid);
		}

		[Fact]
		public void ZoneAveragesAreTheMeansOfTheQueuedFramesAndZeroWithoutFrames()
		{
			RadioType radio = new RadioType();
			// The first argument acts as a time window, as the max-hold test below shows with 0.3
			// and a 400 ms sleep. With no frames yet, every average is 0.
			SpectrumDataManager manager = new SpectrumDataManager(5, radio.NumberChannels);
			Assert.All(manager.Averages, a => Assert.Equal(0f, a));

			byte[] first = Frame(113, 10);
			first[0] = 80;
			manager.AddData(new SpectrumData(radio, first));
			manager.AddData(new SpectrumData(radio, Frame(113, 30)));

			float[] averages = manager.Averages;
			// Zone 1 spans the first seven channels: (80 + 6×10)/7 = 20 in the first frame and 30
			// in the second, giving 25. Zone 16 never sees the 80, so it is (10 + 30)/2 = 20.
			Assert.Equal(25f, averages[1]);
			Assert.Equal(20f, averages[16]);
			// Index 0 counts every byte of the frame, the end byte as well.
			Assert.Equal((80 + 10 * 111 + 255 + 30 * 112 + 255) / 226f, averages[0], 3);
		}

		[Fact]
		public void MaxHoldKeepsThePeaksOfTheWindowOnly()
		{
			RadioType radio = new RadioType();
			SpectrumDataManager manager = new SpectrumDataManager(0.3, radio.NumberChannels);
			byte[] high = Frame(113, 20);
			high[5] = 90;
			manager.AddData(new SpectrumData(radio, high));
			manager.AddData(new SpectrumData(radio, Frame(113, 40)));
			// Index 5 keeps 90 because the peak is taken across all frames in the window; index 6
			// takes the later 40 over the earlier 20.
			Assert.Equal(90, manager.MaxValues[5]);
			Assert.Equal(40, manager.MaxValues[6]);

			// After 400 ms both earlier frames are older than the 0.3 window, so the third frame
			// is the only one left and the peak at index 5 drops to 30.
			Thread.Sleep(400);
			manager.AddData(new SpectrumData(radio, Frame(113, 30)));
			Assert.Equal(1, manager.Count);
			Assert.Equal(30, manager.MaxValues[5]);
		}

		// Frames arrive on the port's thread while the averages timer reads the same queue on the UI thread.
		[Fact]
		public void AveragesAreReadWhileFramesArriveOnAnotherThread()
		{
			RadioType radio = new RadioType();
			// The short window keeps the queue trimming while the reader runs, so reads overlap
			// removals as well as additions.
			SpectrumDataManager manager = new SpectrumDataManager(0.05, radio.NumberChannels);
			bool done = false;
			// done is read and written through Volatile so that the port thread sees the stop flag
			// set in finally.
			Thread port = new Thread(() => { while (!Volatile.Read(ref done)) manager.AddData(new SpectrumData(radio, Frame(113, 30))); });
			port.Start();
			try
			{
				// Waits for the first frame, because an empty queue would give 0 rather than 30.
				while (manager.Count == 0)
					Thread.Sleep(1);
				// Every frame holds 30 in zone 1's channels, so any inconsistent read shows up as
				// a value more than a tenth away from 30.
				for (int i = 0; i < 300; i++)
					Assert.Equal(30f, manager.Averages[1], 1);
			}
			finally
			{
				Volatile.Write(ref done, true);
				port.Join();
			}
		}

		#region Jobs from the shell, with the radio stand-in on COM1

		/// <summary>Runs the scenario with the spectrum radio serving the given number of frames on a loopback port that COM1 leads to; it then stays silent until the client goes.</summary>
		private static string Run(string scenario, int frames, params string[] args)
		{
			// After the frames, the one-byte Read blocks, so the link stays open with no data
			// instead of closing.
			using (RadioOnLoopback radio = new RadioOnLoopback((stream, count) => { RadioSim.SpectrumMode.Serve(stream, count); stream.Read(new byte[1], 0, 1); }, frames))
			{
				// The variable is set in this process, so the child started next inherits it and
				// its COM1 leads to the simulator.
				Environment.SetEnvironmentVariable("SERIALNET_PORTS", "1=127.0.0.1:" + radio.Port);
				return Program.RunInProgramFolder(scenario, args);
			}
		}

		[Fact]
		public void ConnectsAndShowsTheBarsTheMaxLineAndTheZones()
		{
			string output = Run(nameof(ConnectAndWatch), int.MaxValue);

			Assert.Contains("status: Connected : COM1\n", output);
			Assert.Contains("band: 900MHz\n", output);
			Assert.Contains("bars within 0-100 and not flat: True\n", output);
			Assert.Contains("max line shown at or above the bars: True\n", output);
			// The stand-in is busy in channels 28-55, zones 4-7, and quiet elsewhere.
			Assert.Contains("zones: GGGGRRRRGGGGGGGG\n", output);
		}

		public static void ConnectAndWatch(string[] args)
		{
			frm_Chart chart = StartAnalyzer();
			// Turning max display on lets the scenario check later that chart group 1, the max
			// line, is visible.
			Field<CheckBox>(chart, "chk_DisplayMax").Checked = true;
			Ui.Pump(2500);
			// Frames arrive on the port's thread; pausing keeps the bars and the max line still while they are read.
			Ui.ClickTool(chart, "toolPause");
			Ui.Pump(300);
			// Points skips the first point and takes 112 values; group 0 holds the bars and group
			// 1 the max line.
			float[] bars = Points(chart, 0).Skip(1).Take(112).ToArray();
			float[] max = Points(chart, 1).Skip(1).Take(112).ToArray();
			Console.WriteLine("status: " + Field<Label>(chart, "labStatus1").Text);
			Console.WriteLine("band: " + Field<RadioType>(chart, "m_RadioType").Description);
			// Requiring more than ten distinct values rules out a flat trace.
			Console.WriteLine("bars within 0-100 and not flat: " + (bars.All(v => v >= 0 && v <= 100) && bars.Distinct().Count() > 10));
			Console.WriteLine("max line shown at or above the bars: " + (Chart(chart).ChartGroups[1].Visible && max.Zip(bars, (m, b) => m >= b).All(x => x)));
			Console.WriteLine("zones: " + Zones(chart));
		}

		[Fact]
		public void APortWithNoRadioEndsInTheBandNotBeingDetected()
		{
			// With 0 frames the simulator sends nothing and only holds the link, so detection
			// fails after the one-second time that StartAnalyzer saves.
			string output = Run(nameof(ConnectToSilentPort), 0);

			Assert.Contains("dialog: The radio band could not be detected on COM1.", output);
			Assert.Contains("status: Not Connected, Connect, port open: False\n", output);
		}

		public static void ConnectToSilentPort(string[] args)
		{
			frm_Chart chart = StartAnalyzer();
			// The private port manager is read to confirm that the failed detection also left the
			// port closed.
			Console.WriteLine("status: " + Field<Label>(chart, "labStatus1").Text + ", " + Ui.FindItem(chart, "toolNewConnection").Text
				+ ", port open: " + Field<Norlavik.PortManager>(chart, "m_PortManager").IsOpen());
		}

		[Fact]
		public void PauseStopsUpdatesAndTheSavedToleranceRecoloursTheZones()
		{
			string output = Run(nameof(PauseAndSetTolerance), int.MaxValue);

			Assert.Contains("report enabled: True\n", output);
			Assert.Contains("unchanged while paused: True\n", output);
			Assert.Contains("<Option Key=\"NoiseTolerance\">90</Option>", output);
			Assert.Contains("read back: 90\n", output);
			Assert.Contains("zones: GGGGGGGGGGGGGGGG\n", output);
		}

		public static void PauseAndSetTolerance(string[] args)
		{
			frm_Chart chart = StartAnalyzer();
			Ui.Pump(1500);
			Ui.ClickTool(chart, "toolPause");
			Console.WriteLine("report enabled: " + Ui.FindItem(chart, "toolGenerateReport").Enabled);
			string before = string.Join(",", Points(chart, 0));
			Ui.Pump(1000);
			// The bars are captured right after pausing, and a further second of pumping must
			// leave them the same.
			Console.WriteLine("unchanged while paused: " + (before == string.Join(",", Points(chart, 0))));

			// Set before the click so that Answer types 90 into the options dialog it finds.
			s_tolerance = "90";
			Answer(() => Ui.ClickTool(chart, "toolOptions"));
			Ui.Pump(1500);
			Console.WriteLine(File.ReadAllText(Path.Combine(Application.StartupPath, "AnalyzerSettings.xml")));
			// The settings file is printed so the test sees the stored XML; a new AnalyzerOptions
			// then shows the value read back.
			Console.WriteLine("read back: " + new AnalyzerOptions().NoiseTolerance);
			Console.WriteLine("zones: " + Zones(chart));
		}

		// Cancel leaves the stored options as they were after Reset, and closes the dialog over a
		// field that does not validate.
		[Fact]
		public void CancelKeepsTheStoredOptionsAfterResetAndClosesOverABadField()
		{
			string output = Program.RunInProgramFolder(nameof(ResetOrBadFieldThenCancel));

			Assert.Contains("reset shows: 70\n", output);
			Assert.Contains("kept: 60\n", output);
			Assert.Contains("closed over a bad field: True\n", output);
		}

		public static void ResetOrBadFieldThenCancel(string[] args)
		{
			AnalyzerOptions options = new AnalyzerOptions();
			// The object starts at 60; Reset shows 70 in the box, but Cancel must leave the object
			// at 60.
			options.NoiseTolerance = 60;
			Ui.WithDialogs(() => new frm_Options(options).ShowDialog(), dialog =>
			{
				Ui.Find<Button>(dialog, "cmd_Reset").PerformClick();
				Console.WriteLine("reset shows: " + Ui.Text(dialog, "txt_NoiseTolerance"));
				Ui.Find<Button>(dialog, "cmd_Cancel").PerformClick();
			});
			Console.WriteLine("kept: " + options.NoiseTolerance);
			Ui.WithDialogs(() => new frm_Options(options).ShowDialog(), dialog =>
			{
				TextBox tolerance = Ui.Find<TextBox>(dialog, "txt_NoiseTolerance");
				tolerance.Focus();
				// A non-number makes the field fail validation when focus leaves it.
				tolerance.Text = "abc";
				// A mouse click on Cancel: the button down moves the focus, which validates the field.
				Button cancel = Ui.Find<Button>(dialog, "cmd_Cancel");
				// WndProc is protected, so reflection is used to hand the button the two mouse
				// messages in order.
				MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
				foreach (int message in new[] { 0x201, 0x202 })
					wndProc.Invoke(cancel, new object[] { Message.Create(cancel.Handle, message, (IntPtr)(message == 0x201 ? 1 : 0), (IntPtr)0x00050005) });
				Ui.Pump(500);
				Console.WriteLine("closed over a bad field: " + !dialog.Visible);
				// If the dialog stayed open, a valid value and a plain click close it so that
				// ShowDialog returns and the scenario can go on.
				if (dialog.Visible)
				{
					tolerance.Text = "70";
					cancel.PerformClick();
				}
			});
		}

		[Fact]
		public void TheReportIsAPdfWithTheChartAndTheZoneValues()
		{
			// A fresh name per run keeps reports from earlier runs from being read.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");

			Run(nameof(PauseAndReport), int.MaxValue, file);

			Assert.Equal("%PDF", File.ReadAllText(file).Substring(0, 4));
			ProcessStartInfo start = new ProcessStartInfo("pdftotext", "\"" + file + "\" -");
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			// With "-" as the output, pdftotext writes the extracted text to standard output.
			string text = Process.Start(start).StandardOutput.ReadToEnd();
			Assert.Contains("Wireless Spectrum Analysis", text);
			Assert.Contains("Zone Averages", text);
			Assert.Contains("Band: 900MHz", text);
			Assert.Contains("Noise: LOW (<50)", text);
			ProcessStartInfo images = new ProcessStartInfo("pdfimages", "-list \"" + file + "\"");
			images.UseShellExecute = false;
			images.RedirectStandardOutput = true;
			// The logo and the chart, each with its alpha mask.
			int count = Process.Start(images).StandardOutput.ReadToEnd().Split('\n').Count(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).ElementAtOrDefault(2) == "image");
			File.Delete(file);
			Assert.Equal(2, count);
		}

		public static void PauseAndReport(string[] args)
		{
			frm_Chart chart = StartAnalyzer();
			Ui.Pump(2000);
			Ui.ClickTool(chart, "toolPause");
			// Answer swaps this path in when the save dialog offers SpectrumAnalysis.pdf, so the
			// report lands where the parent test looks.
			s_report = args[0];
			Answer(() => Ui.ClickTool(chart, "toolGenerateReport"));
		}

		[Fact]
		public void DisconnectClosesThePortAndConnectOpensItAgain()
		{
			string output = Run(nameof(DisconnectAndConnect), int.MaxValue);

			Assert.Contains("dialog: Are you sure you wish to disconnect?", output);
			Assert.Contains("disconnected: Not Connected, Connect, port open: False\n", output);
			Assert.Contains("connected again: Connected : COM1, Disconnect, port open: True\n", output);
		}

		public static void DisconnectAndConnect(string[] args)
		{
			frm_Chart chart = StartAnalyzer();
			Norlavik.PortManager port = Field<Norlavik.PortManager>(chart, "m_PortManager");
			// Yes answers the disconnect question; the next click meets the connection dialog,
			// where Answer presses Connect.
			Answer(() => Ui.ClickTool(chart, "toolNewConnection"), DialogResult.Yes);
			Console.WriteLine("disconnected: " + Field<Label>(chart, "labStatus1").Text + ", " + Ui.FindItem(chart, "toolNewConnection").Text + ", port open: " + port.IsOpen());
			Answer(() => Ui.ClickTool(chart, "toolNewConnection"));
			Console.WriteLine("connected again: " + Field<Label>(chart, "labStatus1").Text + ", " + Ui.FindItem(chart, "toolNewConnection").Text + ", port open: " + port.IsOpen());
		}

		#endregion

		#region The user in the child process

		/// <summary>
		/// Static because Answer's timer callback reads them; each scenario runs in its own
		/// process, so values never carry between scenarios.
		/// </summary>
		private static string s_tolerance;
		private static string s_report;

		/// <summary>
		/// Starts the shell with a one-second detection time, picks Spectrum Analyzer in the list
		/// bar and connects on COM1.
		/// </summary>
		private static frm_Chart StartAnalyzer()
		{
			// Deleting the settings makes each scenario start from defaults, apart from the
			// one-second detection time saved next.
			File.Delete(Path.Combine(Application.StartupPath, "AnalyzerSettings.xml"));
			AnalyzerOptions options = new AnalyzerOptions();
			options.RadioDetectionTime = 1;
			options.SaveToFile();
			frm_Main main = new frm_Main(new string[0]);
			main.Show();
			Ui.Pump(300);
			Button item = Ui.ListBarButton(main, "Spectrum Analyzer");
			Answer(() => item.PerformClick());
			// Single expects exactly one chart child once Connect has been pressed.
			return main.MdiChildren.OfType<frm_Chart>().Single();
		}

		/// <summary>
		/// Runs action while acting as the user on each modal form that opens: Connect in the
		/// connection dialog, the tolerance in the options, the report's file name in the save
		/// dialog; message boxes are printed and closed with answer.
		/// </summary>
		private static void Answer(Action action, DialogResult answer = DialogResult.OK)
		{
			// A WinForms timer ticks on the UI thread inside the modal loop that action starts,
			// which is how dialogs get answered while ShowDialog blocks.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate
			{
				// ToList copies the open forms first, because closing one during iteration would
				// change Application.OpenForms.
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
				{
					if (form is frm_Connect)
					{
						Button connect = Ui.Find<Button>(form, "cmd_Connect");
						// Connect is clicked only once it is enabled; a tick that comes too early
						// simply waits for the next one.
						if (connect.Enabled)
							connect.PerformClick();
					}
					else if (form.Text == "Select Filename and Path")
						Ui.TypeFileName(form, name => name == "SpectrumAnalysis.pdf" ? s_report : name);
					else if (form is frm_Options)
					{
						Ui.Find<TextBox>(form, "txt_NoiseTolerance").Text = s_tolerance;
						// ValidateChildren has the dialog accept the typed text before OK is
						// pressed.
						form.ValidateChildren();
						Ui.Find<Button>(form, "cmd_Ok").PerformClick();
					}
					else
					{
						// Message boxes that carry a private msgbox_text field print that text;
						// any other modal form prints its title.
						FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
						Console.WriteLine("dialog: " + (text != null ? text.GetValue(form) : form.Text));
						form.DialogResult = answer;
						form.Close();
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				// The timer stops even if action throws, so it never goes on answering forms
				// afterwards.
				timer.Stop();
			}
		}

		private static T Field<T>(object owner, string name)
		{
			// A missing field gives a null FieldInfo and a wrong type fails the cast, so either
			// ends the scenario at once.
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		private static C1.Win.C1Chart.C1Chart Chart(frm_Chart chart)
		{
			return Field<C1.Win.C1Chart.C1Chart>(chart, "c1Chart1");
		}

		private static IEnumerable<float> Points(frm_Chart chart, int group)
		{
			C1.Win.C1Chart.ChartDataSeries series = Chart(chart).ChartGroups[group].ChartData.SeriesList[0];
			// One value is read through ChartValues on the Y data for each index up to
			// PointData.Length.
			for (int i = 0; i < series.PointData.Length; i++)
				yield return (float)Ui.ChartValues(series.Y)[i];
		}

		/// <summary>G or R for each of the 16 zone panels, from the left.</summary>
		private static string Zones(frm_Chart chart)
		{
			// Any colour other than LawnGreen or Red prints as ?, so an unexpected colour fails
			// the zone match.
			return string.Concat(Field<Panel[]>(chart, "m_panel").Select(p => p.BackColor == Color.LawnGreen ? "G" : p.BackColor == Color.Red ? "R" : "?"));
		}

		#endregion
	}
}
