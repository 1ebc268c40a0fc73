using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CommPro.Tests
{
	/// <summary>
	/// The shell reads Plugins.xml and the plug-ins from the folder of the running program, so a
	/// test that goes through frm_Main runs its scenario in a child process started from this
	/// assembly, which the build puts beside CommPro.exe, Plugins.xml and the plug-ins.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			MethodInfo scenario = typeof(Program).Assembly.GetTypes()
				.Select(t => t.GetMethod(args[0], BindingFlags.Public | BindingFlags.Static))
				.First(m => m != null);
			scenario.Invoke(null, new object[] { args.Skip(1).ToArray() });
			return 0;
		}

		/// <summary>Runs the named public static scenario(string[]) in the program folder; returns what it printed.</summary>
		public static string RunInProgramFolder(string scenario, params string[] args)
		{
			string exe = new Uri(typeof(Program).Assembly.CodeBase).LocalPath;
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" " + scenario + " " + string.Join(" ", args.Select(a => "\"" + a + "\"")));
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			start.WorkingDirectory = Path.GetDirectoryName(exe);
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process process = Process.Start(start))
			{
				var error = process.StandardError.ReadToEndAsync();
				string output = process.StandardOutput.ReadToEnd();
				if (!process.WaitForExit(120000))
					process.Kill();
				Assert.True(process.ExitCode == 0, scenario + " failed:\n" + output + error.Result);
				return output;
			}
		}
	}
}
