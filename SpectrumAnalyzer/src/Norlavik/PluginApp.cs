/*
 * Exposes the spectrum analyzer to a host through IPluginApp. The host passes its MDI form to
 * StartApplication to open the chart window, reads the name, about text, icon and other settings,
 * and calls EndApplication to close the window.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;

namespace Norlavik
{
	using SpectrumAnalyzer;

	public class PluginApp : IPluginApp
	{
		/// <summary>
		/// Set only by a successful StartApplication and cleared by EndApplication, so a repeated
		/// EndApplication does nothing.
		/// </summary>
		private frm_Chart m_frmChart;

		public PluginApp()
		{
		}

		#region IPluginApp Members
		public bool StartApplication(System.Windows.Forms.Form mdiform, string[] args)
		{
			try
			{
			m_frmChart = new frm_Chart(mdiform);
			return true;
			}
			catch (Exception err)
			{
				// Errors are shown in a message box and reported as false instead of being
				// rethrown; the failing method's name is added when the exception carries one.
				CodeProject.Dialog.MsgBox.Show(mdiform, "There was an error attempting to start the Spectrum Analyzer application.  Please contact Norlavik for support.\nError: " +
					(err.TargetSite != null ? err.TargetSite.Name : "") + " - " + err.Message);
				return false;
			}			
		}

		public bool EndApplication()
		{
			if (m_frmChart != null)
			{
				m_frmChart.Close();
				m_frmChart = null;
			}
			return true;
		}

		public string GetAppName
		{
			get
			{
				return "Spectrum Analyzer";
			}
		}

		public string GetAboutString
		{
			get
			{
				System.Reflection.Assembly asm;
				asm = System.Reflection.Assembly.GetExecutingAssembly();
				string version = asm.GetName().Version.ToString();
				return "Spectrum Analyzer - Version " + version + "\n";
			}
		}

		public Image GetAppIcon
		{
			get
			{
				Assembly _assembly;
                _assembly = Assembly.GetExecutingAssembly();
				return Image.FromStream(_assembly.GetManifestResourceStream("SpectrumAnalyzer.Analyzer.png"));
			}
		}

		public string[] GetFileExtensions
		{
			get
			{
				return new string[0];
			}
		}

		public int GetHelpTopicId
		{
			get
			{
				return 0;
			}
		}
		#endregion
	}
}
