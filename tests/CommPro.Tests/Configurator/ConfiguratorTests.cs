using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using QuaviMex;
using RadioSim;
using SolriLio;
using Xunit;

namespace CommPro.Tests.Configurator
{
	/// <summary>
	/// The Configurator (005 DIO control, 006 frm_main) against the DIO radio stand-in. Each case
	/// runs in a child process from the program folder, where the schema and ConfigSettings.xml live.
	/// </summary>
	public class ConfiguratorTests
	{
		[Fact]
		public void StartsOnTheSavedComPortAndKeepsANewChoice()
		{
			string output = Program.RunInProgramFolder(nameof(ComPortChoice));

			Assert.Contains("shown: COM2\n", output);
			Assert.Contains("read on COM2: 662-316\n", output);
			Assert.Contains("kept: 1\n", output);
		}

		public static void ComPortChoice(string[] args)
		{
			int port = StartRadio(DioMode.Serve);
			// COM1 points at loopback port 1, where nothing listens, so the read only succeeds if
			// the form really starts on the saved COM2.
			Environment.SetEnvironmentVariable("SERIALNET_PORTS", "1=127.0.0.1:1,2=127.0.0.1:" + port);
			ConfigOptions options = new ConfigOptions();
			options.Port = 2;
			options.SaveToFile();
			frm_main form = Start();
			Console.WriteLine("shown: " + Ui.Text(form, "comboBox_port"));
			Click(form, "toolRead");
			Console.WriteLine("read on COM2: " + Ui.Text(form, "label_radioSerialNumber"));
			// The choice must be stored at once: a freshly built ConfigOptions is expected to
			// report port 1.
			Ui.Find<ComboBox>(form, "comboBox_port").SelectedItem = "COM1";
			Console.WriteLine("kept: " + new ConfigOptions().Port);
		}

		[Fact]
		public void ReadFromRadioShowsItsSerialFirmwareAndSettings()
		{
			string output = Program.RunInProgramFolder(nameof(ReadRadio));

			Assert.Contains("dialog: Read Radio Config\nNOTE: This will overwrite the current on-screen configuration.\n\nConfirm DIO radio powered on, connect(ed) to COM1", output);
			Assert.Contains("serial 662-316 firmware 9160b2 unit 5 key 9 network 1234 rf True delay1 1500 failsafe1 3000 On\n", output);
		}

		public static void ReadRadio(string[] args)
		{
			StartRadio(DioMode.Serve);
			frm_main form = Start();
			Click(form, "toolRead");
			Console.WriteLine("serial " + Ui.Text(form, "label_radioSerialNumber") + " firmware " + Ui.Text(form, "label_radioFirmware") + Settings(form));
		}

		[Fact]
		public void AnEditedValueIsWrittenAndReadBack()
		{
			string output = Program.RunInProgramFolder(nameof(WriteThenReadBack));

			Assert.Contains("dialog: Write Radio Config\nNOTE: This will overwrite the configuration stored in the radio.\n\nConfirm DIO radio powered on, connected to COM1", output);
			// Reset puts the defaults on screen, so the values read back afterwards can only come
			// from the radio's registers, which persist across the separate connections of the
			// write and the read.
			Assert.Contains("after reset: unit 1 key 6 network 515", output);
			Assert.Contains("read back: unit 5 key 9 network 2345 rf True delay1 700 failsafe1 3000 On\n", output);
		}

		public static void WriteThenReadBack(string[] args)
		{
			StartRadio(DioMode.Serve);
			frm_main form = Start();
			Click(form, "toolRead");
			Edit(form);
			Click(form, "toolWrite");
			Click(form, "toolReset");
			Console.WriteLine("after reset:" + Settings(form));
			Click(form, "toolRead");
			Console.WriteLine("read back:" + Settings(form));
		}

		[Fact]
		public void SavedIrcReopensFromTheCommandLineWithTheSameValuesAndAnotherShapeIsRejected()
		{
			string output = Program.RunInProgramFolder(nameof(SaveAndReopen));

			Assert.Contains("saved: <solriLio", output);
			Assert.Contains("reopened: serial 662-316 firmware 9160b2 description bench unit unit 5 key 9 network 1234 rf True delay1 1500 failsafe1 3000 On\n", output);
			Assert.Contains("dialog: User Configuration not valid\nThis user configuration appears to be invalid.", output);
			Assert.Contains("rejected: unit 1 key 6 network 515", output);
		}

		public static void SaveAndReopen(string[] args)
		{
			StartRadio(DioMode.Serve);
			frm_main form = Start();
			Click(form, "toolRead");
			Ui.Find<Control>(form, "textBox_userDescription").Text = "bench unit";
			string file = Path.Combine(Path.GetTempPath(), "dio-test.irc");
			// Deleting first ensures the text read back below is what this save wrote, not a file
			// left by an earlier run.
			File.Delete(file);
			Click(form, "toolSave", file);
			Console.WriteLine("saved: " + File.ReadAllText(file));
			form.Close();

			// As CommPro.exe file.irc does.
			DorneRix.frm_Main shell = null;
			// AnswerDialogs answers whatever the shell shows while it opens the file and returns
			// each dialog's text; the opened configurator is expected as the shell's first MDI
			// child.
			foreach (string text in Ui.AnswerDialogs(() => shell = new DorneRix.frm_Main(new string[] { file })))
				Console.WriteLine("dialog: " + text);
			form = (frm_main)shell.MdiChildren[0];
			Console.WriteLine("reopened: serial " + Ui.Text(form, "label_radioSerialNumber") + " firmware " + Ui.Text(form, "label_radioFirmware")
				+ " description " + Ui.Text(form, "textBox_userDescription") + Settings(form));
			form.Close();

			string other = Path.Combine(Path.GetTempPath(), "dio-other.irc");
			// A userConfig with no configInfo or configValues; opening it must raise the
			// invalid-configuration dialog and leave the default values on screen.
			File.WriteAllText(other, "<solriLio><config configType=\"userConfig\" radioType=\"DIO\" /><network id=\"1\" /></solriLio>");
			foreach (string text in Ui.AnswerDialogs(() => form = Start(other)))
				Console.WriteLine("dialog: " + text);
			Console.WriteLine("rejected:" + Settings(form));
		}

		// A configuration keeps its long description through two sets, validates again once a
		// fault in it is put right, and reads its values past a comment; a template with no
		// configInfo is invalid.
		[Fact]
		public void ConfigurationsKeepTheLongDescriptionRevalidateAndReadPastAComment()
		{
			string output = Program.RunInProgramFolder(nameof(ConfigurationRules));

			Assert.Equal("long description: first, second, valid True\nvalid without a serial, then with it: False True\n"
				+ "values past a comment: 12 13\ntemplate without configInfo valid: False\n", output);
		}

		public static void ConfigurationRules(string[] args)
		{
			// Built directly, with no radio or form, so only the configuration's own rules are
			// under test.
			RadioXmlConfiguration config = new RadioXmlConfiguration(RadioXmlConfiguration.RadioXmlConfigurationConfigType.USERCONFIG,
				RadioXmlConfiguration.RadioXmlConfigurationRadioType.DIO, "662-316", "9160b2");
			config.TemplateLongDescription = "first";
			string first = config.TemplateLongDescription;
			config.TemplateLongDescription = "second";
			Console.WriteLine("long description: " + first + ", " + config.TemplateLongDescription + ", valid " + config.Valid);

			// Edits to this document change Valid with no further call: removing the radio's
			// serialNumber makes it false and restoring it makes it true again.
			XmlDocument doc = config.XmlDocument;
			XmlElement radio = (XmlElement)doc.GetElementsByTagName("radio")[0];
			radio.RemoveAttribute("serialNumber");
			bool withoutSerial = config.Valid;
			radio.SetAttribute("serialNumber", "662-316");
			Console.WriteLine("valid without a serial, then with it: " + withoutSerial + " " + config.Valid);

			config.AddConfigValue(12, 5);
			// A comment node sits between the two values; ConfigValues is expected to pass over it
			// and still yield addresses 12 then 13.
			doc.GetElementsByTagName("configValues")[0].AppendChild(doc.CreateComment("bench copy"));
			config.AddConfigValue(13, 4);
			Console.WriteLine("values past a comment: " + string.Join(" ", config.ConfigValues.Select(v => v.Address)));

			XmlDocument template = new XmlDocument();
			template.LoadXml("<solriLio><config configType=\"template\" radioType=\"DIO\" /><configValues><configValue address=\"12\" value=\"5\" /></configValues></solriLio>");
			// Has configValues but no configInfo element, which is expected to make the template
			// invalid.
			Console.WriteLine("template without configInfo valid: " + new ConfigTemplate(template).Valid);
		}

		[Fact]
		public void ResetRestoresTheDefaultsAndClosingOffersToSave()
		{
			string output = Program.RunInProgramFolder(nameof(ResetAfterRead));

			Assert.Contains("dialog: Reset to Factory Defaults\nNOTE: This will overwrite the current on-screen configuration.\n\nReally Reset DIO Radio Factory Defaults?", output);
			// Every field shown differs from the radio's values, so each one visibly changed:
			// network 515 against 1234, and failsafe1 10000 Last against 3000 On.
			Assert.Contains("reset: serial -- unit 1 key 6 network 515 rf False delay1 0 failsafe1 10000 Last\n", output);
			Assert.Contains("dialog: Norlavik CommPro\nThe configuration has changed.  Save it before closing?", output);
		}

		public static void ResetAfterRead(string[] args)
		{
			StartRadio(DioMode.Serve);
			frm_main form = Start();
			Click(form, "toolRead");
			Click(form, "toolReset");
			Console.WriteLine("reset: serial " + Ui.Text(form, "label_radioSerialNumber") + Settings(form));
			// Answers every dialog raised by the close with No, declining the offer to save the
			// reset configuration.
			foreach (string text in Ui.AnswerDialogs(() => form.Close(), DialogResult.No))
				Console.WriteLine("dialog: " + text);
		}

		[Fact]
		public void DocumentationWritesAPdfReport()
		{
			string output = Program.RunInProgramFolder(nameof(Document));

			// Only the first four characters, the PDF header, are checked.
			Assert.Contains("pdf: %PDF", output);
		}

		public static void Document(string[] args)
		{
			StartRadio(DioMode.Serve);
			frm_main form = Start();
			Click(form, "toolRead");
			string file = Path.Combine(Path.GetTempPath(), "dio-test.pdf");
			File.Delete(file);
			Click(form, "toolDocument", file);
			Console.WriteLine("pdf: " + File.ReadAllText(file).Substring(0, 4));
			File.Delete(file);
		}

		[Fact]
		public void AReadWithNoRadioEndsInAMessage()
		{
			string output = Program.RunInProgramFolder(nameof(ReadWithoutRadio));

			Assert.Contains("dialog: Norlavik CommPro\nNo radio could be reached on COM1.", output);
			Assert.Contains("dialog: Error Reading Radio Type\nError Verifying Radio Type.", output);
			Assert.Contains("still: --\n", output);
		}

		public static void ReadWithoutRadio(string[] args)
		{
			// Nothing listens on loopback port 1, so the first read cannot connect.
			Environment.SetEnvironmentVariable("SERIALNET_PORTS", "1=127.0.0.1:1");
			frm_main form = Start();
			Click(form, "toolRead");
			// A device on the port that never answers.
			StartRadio((stream, count) => { while (stream.Read(new byte[64], 0, 64) > 0) { } });
			// This time the connection succeeds but no reply comes, which is expected to end in
			// the radio-type error with the serial still shown as --.
			Click(form, "toolRead");
			Console.WriteLine("still: " + Ui.Text(form, "label_radioSerialNumber"));
		}

		[Fact]
		public void AConfigReplyWithABadChecksumLeavesTheScreenAsItWas()
		{
			string output = Program.RunInProgramFolder(nameof(ReadSpoiltReply));

			Assert.Contains("Failed reading DIO Radio Config.  Try Again.\n\r\n\rD", output);
			Assert.Contains("kept: unit 1 key 6 network 515", output);
		}

		public static void ReadSpoiltReply(string[] args)
		{
			// One byte of the config reply's body turned, its checksum left as it was.
			StartRadio((stream, count) => DioMode.Serve(new Tap(stream, reply => { if (reply[3] == 0x10) reply[20] ^= 0xFF; return reply; }), count));
			// Reply data starts at byte 5 and the body's index is the register address, so
			// reply[20] is register 15. With the checksum now wrong, the read is expected to fail
			// and leave the start-up defaults in place.
			frm_main form = Start();
			Click(form, "toolRead");
			Console.WriteLine("kept:" + Settings(form));
		}

		[Fact]
		public void FirmwareBefore9100IsWrittenOnlyUpToRegister75()
		{
			string output = Program.RunInProgramFolder(nameof(WriteToOldFirmware));

			// delay1 stays 1500 even though 700 was written. With firmware below 9100 the write
			// stops at register 75, and delay1 is held in registers 76-77, while the network ID in
			// 13-14 does change.
			Assert.Contains("read back: firmware 9000b2 unit 5 key 9 network 2345 rf True delay1 1500", output);
		}

		public static void WriteToOldFirmware(string[] args)
		{
			// The ping reply says firmware 9000 (0x2328), with its checksum made good again.
			StartRadio((stream, count) => DioMode.Serve(new Tap(stream, reply =>
			{
				// Command 0x01 marks the ping reply: bytes 5-7 hold the serial, 8-9 the firmware
				// high byte first, 10 is unused and 11 holds the build.
				if (reply[3] == 0x01)
				{
					reply[8] = 0x23;
					reply[9] = 0x28;
					// The checksum is rebuilt the way DioMode.Checksum does it, as the XOR of
					// every byte after the leading 02, so the reply stays intact and only the
					// firmware differs.
					reply[reply.Length - 1] = 0;
					for (int i = 1; i < reply.Length - 1; i++)
						reply[reply.Length - 1] ^= reply[i];
				}
				return reply;
			}), count));
			frm_main form = Start();
			Click(form, "toolRead");
			Edit(form);
			Click(form, "toolWrite");
			Click(form, "toolReset");
			Click(form, "toolRead");
			Console.WriteLine("read back: firmware " + Ui.Text(form, "label_radioFirmware") + Settings(form));
		}

		[Fact]
		public void ARefusedFileAfterAReadShowsTheDefaultsAndNoFileName()
		{
			string output = Program.RunInProgramFolder(nameof(OpenRefusedAfterRead));

			Assert.Contains("dialog: User Configuration not valid\nThis user configuration appears to be invalid.", output);
			// The refused open clears the screen to the defaults and the window title to plain
			// Configurator, dropping the name of the file saved just before.
			Assert.Contains("after: Configurator serial -- unit 1 key 6 network 515 rf False delay1 0 failsafe1 10000 Last\n", output);
		}

		public static void OpenRefusedAfterRead(string[] args)
		{
			StartRadio(DioMode.Serve);
			string saved = Path.Combine(Path.GetTempPath(), "dio-read.irc");
			string other = Path.Combine(Path.GetTempPath(), "dio-other.irc");
			File.WriteAllText(other, "<solriLio><config configType=\"userConfig\" radioType=\"DIO\" /><network id=\"1\" /></solriLio>");
			frm_main form = Start();
			Click(form, "toolRead");
			File.Delete(saved);
			// Saving first gives the form a file name, which the failed open must not keep.
			Click(form, "toolSave", saved);
			Click(form, "toolOpen", other);
			Console.WriteLine("after: " + form.Text + " serial " + Ui.Text(form, "label_radioSerialNumber") + Settings(form));
		}

		[Fact]
		public void CancellingTheSaveOfferedOnCloseKeepsTheFormOpen()
		{
			string output = Program.RunInProgramFolder(nameof(CloseYesThenCancel));

			Assert.Contains("open: True network 2345\n", output);
		}

		public static void CloseYesThenCancel(string[] args)
		{
			frm_main form = Start();
			Click(form, "toolReset");
			Ui.Find<Control>(form, "textBox_networkID").Text = "2345";
			// Ui.YesOrCancel answers the dialogs raised by the close; the form is expected to stay
			// open with the unsaved network ID still in place.
			Ui.WithDialogs(() => form.Close(), Ui.YesOrCancel);
			Console.WriteLine("open: " + !form.IsDisposed + " network " + Ui.Text(form, "textBox_networkID"));
		}

		[Fact]
		public void ABadFieldStopsTheWriteWithTheFieldsOwnMark()
		{
			string output = Program.RunInProgramFolder(nameof(WriteWithBadNetworkId));

			Assert.Contains("red: True forms: Configurator\n", output);
			Assert.DoesNotContain("dialog:", output);
		}

		public static void WriteWithBadNetworkId(string[] args)
		{
			StartRadio(DioMode.Serve);
			frm_main form = Start();
			TextBox network = Ui.Find<TextBox>(form, "textBox_networkID");
			network.Text = "12x";
			Click(form, "toolWrite");
			// Pumps messages for 300 ms so that any dialog the write might open has time to show
			// and be reported by Click's timer.
			Ui.Pump(300);
			// The red mark is on the field itself, and the only visible form besides the shell is
			// expected to be the Configurator, so no message box appeared.
			Console.WriteLine("red: " + (network.BackColor == System.Drawing.Color.Red) + " forms: "
				+ string.Join(",", Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != form.MdiParent).Select(f => f.Text)));
		}

		/// <summary>Starts a radio on a loopback port, routes COM1 and COM2 to it and returns the port.</summary>
		private static int StartRadio(Action<Stream, int> serve)
		{
			// The count given is int.MaxValue, the same no-limit count RadioSim's Program uses
			// when none is given.
			int port = new RadioOnLoopback(serve, int.MaxValue).Port;
			// Both COM ports go to the same radio. Port reads this setting afresh on each open, so
			// setting it again later in a case reroutes the next read.
			Environment.SetEnvironmentVariable("SERIALNET_PORTS", "1=127.0.0.1:" + port + ",2=127.0.0.1:" + port);
			return port;
		}

		private static frm_main Start(params string[] args)
		{
			// frm_main gets a visible MDI container to live in; args are passed on unchanged, as a
			// file path in the cases that open one.
			Form shell = new Form { IsMdiContainer = true };
			shell.Show();
			return new frm_main(shell, args);
		}

		/// <summary>
		/// Clicks the tool and answers what opens meanwhile as Ui.AnswerDialogs does (OK), except
		/// that a file dialog gets fileName typed in and its Save or Open button pressed.
		/// </summary>
		private static void Click(Form form, string key, string fileName = null)
		{
			// Forms already open before the click are left alone, so only dialogs raised by the
			// click are answered.
			HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			// A WinForms timer ticks on the UI thread, which keeps pumping messages while a modal
			// dialog is up, so it can answer dialogs that block ClickTool.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate
			{
				// ToList is needed because closing a dialog changes Application.OpenForms during
				// the loop.
				foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
				{
					if (before.Contains(dialog) || !dialog.Modal || !dialog.Visible)
						continue;
					// A file dialog is filled in by TypeFileName; every other new modal dialog has
					// its text printed and is closed with OK.
					if (Ui.TypeFileName(dialog, name => fileName))
						continue;
					Console.WriteLine("dialog: " + string.Join("\n", Ui.AllText(dialog)));
					dialog.DialogResult = DialogResult.OK;
					dialog.Close();
				}
			};
			timer.Start();
			try
			{
				Ui.ClickTool(form, key);
			}
			finally
			{
				// Disposing in finally stops the answering once the click returns, even after an
				// exception, so later dialogs are left to the caller.
				timer.Dispose();
			}
		}

		private static string Settings(Form form)
		{
			// Each part starts with a space, which the asserted strings rely on after labels such
			// as "after reset:".
			return " unit " + Ui.Text(form, "comboBox_unitID") + " key " + Ui.Text(form, "comboBox_freqKey") + " network " + Ui.Text(form, "textBox_networkID")
				+ " rf " + Ui.Find<CheckBox>(form, "checkBox_rfPerformanceMode").Checked + " delay1 " + Ui.Text(form, "textBox_turnOffDelay1")
				+ " failsafe1 " + Ui.Text(form, "comboBox_failsafeTimeout_1") + " " + Ui.Text(form, "comboBox_failsafeState_1");
		}

		private static void Edit(Form form)
		{
			// Both values differ from the radio's 1234 and 1500, so a read back shows whether each
			// one was written.
			Ui.Find<Control>(form, "textBox_networkID").Text = "2345";
			Ui.Find<Control>(form, "textBox_turnOffDelay1").Text = "700";
		}

		/// <summary>Hands each reply the radio writes through change before it goes out.</summary>
		private class Tap : Stream
		{
			private readonly Stream m_inner;
			private readonly Func<byte[], byte[]> m_change;

			public Tap(Stream inner, Func<byte[], byte[]> change)
			{
				m_inner = inner;
				m_change = change;
			}

			public override bool CanRead { get { return true; } }
			public override bool CanSeek { get { return false; } }
			public override bool CanWrite { get { return true; } }
			/// <summary>
			/// Length, Position and seeking throw, as they do on a network stream.
			/// </summary>
			public override long Length { get { throw new NotSupportedException(); } }
			public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
			public override void Flush() { }
			public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
			public override void SetLength(long value) { throw new NotSupportedException(); }

			/// <summary>
			/// Requests pass through unchanged; only what the radio writes is altered.
			/// </summary>
			public override int Read(byte[] buffer, int offset, int count)
			{
				return m_inner.Read(buffer, offset, count);
			}

			public override void Write(byte[] buffer, int offset, int count)
			{
				// Copies just the written slice. DioMode.Serve writes each reply whole in one
				// call, so change always sees one complete packet, and what it returns is written
				// in its place.
				byte[] reply = m_change(buffer.Skip(offset).Take(count).ToArray());
				m_inner.Write(reply, 0, reply.Length);
			}
		}
	}
}
