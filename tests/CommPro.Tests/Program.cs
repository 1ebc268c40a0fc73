using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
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
			// The scenario has returned: end now, whatever threads or finalizers are left (Mono's
			// Environment.Exit still waits for a finalizer that blocks).
			Console.Out.Flush();
			Console.Error.Flush();
			_exit(0);
			return 0;
		}

		[DllImport("libc")]
		private static extern void _exit(int status);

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
				var output = process.StandardOutput.ReadToEndAsync();
				bool exited = process.WaitForExit(120000);
				if (!exited)
					process.Kill();
				process.WaitForExit();
				Assert.True(exited && process.ExitCode == 0, scenario + (exited ? " failed:\n" : " timed out:\n") + output.Result + error.Result);
				return output.Result;
			}
		}
	}
}
