/*
 * Checks three parts of the Norlavik library: OptionsBase settings saved to and reloaded from a
 * plain file or a string, XmlIOHelper files zipped with or without a password, and Validator rules
 * applied to text boxes. Each options case saves one instance, loads a fresh one and compares the
 * values one by one.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Norlavik;
using Xunit;

namespace CommPro.Tests.Common
{
	public class NorlavikTests
	{
		/// <summary>
		/// Exposes the base class's m_options store by key, so the tests can set and compare values
		/// as strings.
		/// </summary>
		private class Options : OptionsBase
		{
			public string this[string key]
			{
				get { return (string)m_options[key]; }
				set { m_options[key] = value; }
			}
		}

		/// <summary>
		/// A fresh GUID of 32 hex digits before the name keeps runs apart in the shared temp
		/// folder; the files are left behind afterwards.
		/// </summary>
		private static string TempFile(string name)
		{
			return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + name);
		}

		[Fact]
		public void OptionsSurviveAPlainFileAndAString()
		{
			Options saved = new Options();
			saved["ComPort"] = "3";
			saved["Tolerance"] = "60";
			// The ampersand, angle brackets and quotes here and below must survive the XML
			// escaping of a save followed by a load.
			saved["LogPath"] = "R&D <logs>";
			saved["Network"] = "<Radio ID=\"2451101\" />";
			string file = TempFile("Settings.xml");
			saved.SaveToFile(file, false, null);

			Options loaded = new Options();
			Assert.True(loaded.LoadFromFile(file, false, null));
			Assert.Equal("3", loaded["ComPort"]);
			Assert.Equal("60", loaded["Tolerance"]);
			Assert.Equal("R&D <logs>", loaded["LogPath"]);
			Assert.Equal("<Radio ID=\"2451101\" />", loaded["Network"]);

			Options fromString = new Options();
			Assert.True(fromString.LoadFromString(saved.SaveToString()));
			Assert.Equal("60", fromString["Tolerance"]);
			// A truncated document makes LoadFromString return false rather than throw.
			Assert.False(fromString.LoadFromString("<Options"));
		}

		[Fact]
		public void ZippedFilesOpenOnlyWithTheirPassword()
		{
			Options saved = new Options();
			saved["Name"] = "network";
			string plainZip = TempFile("plain.inw");
			string lockedZip = TempFile("locked.inw");
			// The third argument turns on zipping; a null password writes a zip with no password.
			XmlIOHelper.SaveToFile(saved, plainZip, true, null);
			XmlIOHelper.SaveToFile(saved, lockedZip, true, "secret");

			Options plain = new Options();
			// An empty password opens the zip that was saved with none.
			Assert.True(XmlIOHelper.LoadFromFile(plain, plainZip, true, ""));
			Assert.Equal("network", plain["Name"]);

			Options locked = new Options();
			Assert.True(XmlIOHelper.LoadFromFile(locked, lockedZip, true, "secret"));
			Assert.Equal("network", locked["Name"]);

			// A wrong password, or reading a zip as plain XML, throws rather than returning false.
			Assert.ThrowsAny<Exception>(() => XmlIOHelper.LoadFromFile(new Options(), lockedZip, true, "wrong"));
			Assert.ThrowsAny<Exception>(() => XmlIOHelper.LoadFromFile(new Options(), plainZip, false, null));
		}

		/// <summary>
		/// Returns the box through out, so the caller can check the colour the rule left on it.
		/// </summary>
		private static bool Check(Func<TextBox, bool> rule, string text, out TextBox box)
		{
			box = new TextBox { Text = text };
			return rule(box);
		}

		[Fact]
		public void ValidatorAcceptsOnlyWellFormedEntriesAndColoursTheRestRed()
		{
			TextBox box;
			// A valid address leaves the text in the normal window colour, while an octet of 256
			// turns it red.
			Assert.True(Check(Validator.IsValidIPAddress, "127.0.0.1", out box));
			Assert.Equal(System.Drawing.SystemColors.WindowText, box.ForeColor);
			Assert.False(Check(Validator.IsValidIPAddress, "256.1.1.1", out box));
			Assert.Equal(System.Drawing.Color.Red, box.ForeColor);
			Assert.False(Check(Validator.IsValidIPAddress, "", out box));

			// Port 0 is refused, but 65535 and the range ends 10 and 1.5 are accepted, so upper
			// bounds are inclusive.
			Assert.True(Check(Validator.IsValidIPPort, "65535", out box));
			Assert.False(Check(Validator.IsValidIPPort, "0", out box));
			Assert.False(Check(Validator.IsValidIPPort, "port", out box));

			Assert.True(Check(b => Validator.IsValidIntRange(b, 1, 10), "10", out box));
			Assert.False(Check(b => Validator.IsValidIntRange(b, 1, 10), "11", out box));
			Assert.False(Check(Validator.IsValidIntPositive, "0", out box));
			Assert.True(Check(b => Validator.IsValidDoubleRange(b, 0.5, 1.5), "1.5", out box));

			Assert.True(Check(Validator.IsValidEmailAddress, "ops@plant.example.com", out box));
			Assert.False(Check(Validator.IsValidEmailAddress, "ops@plant", out box));
		}
	}
}
