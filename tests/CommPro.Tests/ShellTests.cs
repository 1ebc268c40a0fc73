/*
 * Drives the shell's main form through scenarios, each run in a child process by
 * Program.RunInProgramFolder. Each scenario prints lines to the console, and the matching test
 * asserts on that captured output. Between them they cover the About box and Exit, a start-up file
 * with no plug-in for it, switching plug-ins after a close question, and a configurator whose
 * unsaved change survives a cancelled save.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorneRix;
using Xunit;

namespace CommPro.Tests
{
	public class ShellTests
	{
		[Fact]
		public void HelpAboutShowsTheShellVersionAndExitCloses()
		{
			string output = Program.RunInProgramFolder(nameof(AboutThenExit));

			// The trailing newline makes the match end exactly at the end of the printed About
			// line.
			Assert.Contains("CommPro Shell - Version 1.1.11\n", output);
			Assert.Contains("closed: True", output);
		}

		public static void AboutThenExit(string[] args)
		{
			frm_Main main = new frm_Main(new string[0]);
			foreach (string text in Ui.AnswerDialogs(() => Ui.ClickTool(main, "menuHelpAbout")))
				Console.WriteLine("about: " + text);
			Ui.ClickTool(main, "menuFileExit");
			// IsDisposed being true shows that Exit really closed the main form.
			Console.WriteLine("closed: " + main.IsDisposed);
		}

		[Fact]
		public void AFileNoPluginOpensEndsInAMessage()
		{
			string file = Path.Combine(Path.GetTempPath(), "network.unknown");
			// Any content will do; only the path has to appear in the shell's message.
			File.WriteAllText(file, "x");

			string output = Program.RunInProgramFolder(nameof(StartWithFile), file);

			Assert.Contains("The appropriate application could not be found for the file (" + file + ")", output);
		}

		public static void StartWithFile(string[] args)
		{
			frm_Main main = null;
			// The path reaches the constructor through args, so the message appears during
			// construction, while AnswerDialogs is watching.
			foreach (string text in Ui.AnswerDialogs(() => main = new frm_Main(args)))
				Console.WriteLine("dialog: " + text);
			main.Close();
		}
	
		[Fact]
		public void PickingAnotherPluginAsksToCloseTheCurrentOne()
		{
			string output = Program.RunInProgramFolder(nameof(PickTwoPlugins));

			Assert.Contains("children: Spectrum Analyzer\n", output);
			Assert.Contains("Are you sure you wish to close Spectrum Analyzer?", output);
			Assert.Contains("children: Local Diagnostics\n", output);
		}

		public static void PickTwoPlugins(string[] args)
		{
			frm_Main main = new frm_Main(new string[0]);
			Ui.Pump(300);
			foreach (string name in new[] { "Spectrum Analyzer", "Local Diagnostics" })
			{
				Button item = Ui.ListBarButton(main, name);
				// On the second pass the first plug-in is still open, which raises the close
				// question; Yes accepts it, so Local Diagnostics replaces Spectrum Analyzer.
				foreach (string text in Ui.AnswerDialogs(() => item.PerformClick(), DialogResult.Yes))
					Console.WriteLine("dialog: " + text);
				Ui.Pump(300);
				// The newline in the assertions makes each pick leave exactly one child.
				Console.WriteLine("children: " + string.Join(",", main.MdiChildren.Select(f => f.Text)));
			}
			main.Close();
		}

		[Fact]
		public void AConfiguratorLeftOpenByACancelledSaveStaysTheCurrentPlugin()
		{
			string output = Program.RunInProgramFolder(nameof(LeaveAChangedConfigurator));

			Assert.Contains("children: Configurator\n", output);
			Assert.Contains("save questions on exit: 1, shell open: True\n", output);
		}

		public static void LeaveAChangedConfigurator(string[] args)
		{
			frm_Main main = new frm_Main(new string[0]);
			Ui.Pump(300);
			Ui.ListBarButton(main, "Configurator").PerformClick();
			// Editing the network ID leaves the configurator holding an unsaved change.
			Ui.Find<Control>(main, "textBox_networkID").Text = "999";
			int questions = 0;
			Action<Form> yesThenCancel = dialog =>
			{
				questions += Ui.AllText(dialog).Count(text => text.Contains("Save it before closing?"));
				Ui.YesOrCancel(dialog);
			};
			Ui.WithDialogs(() => Ui.ListBarButton(main, "Diagnostics").PerformClick(), yesThenCancel);
			Ui.Pump(300);
			Console.WriteLine("children: " + string.Join(",", main.MdiChildren.Select(f => f.Text)));
			// The count is reset so that only questions raised by Exit are counted; the test
			// expects one, with the shell still open.
			questions = 0;
			Ui.WithDialogs(() => Ui.ClickTool(main, "menuFileExit"), yesThenCancel);
			Console.WriteLine("save questions on exit: " + questions + ", shell open: " + !main.IsDisposed);
		}
	}
}
