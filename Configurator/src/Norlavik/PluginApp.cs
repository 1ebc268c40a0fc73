/*
 * Implements the plugin contract for the Configurator inside a host MDI form. StartApplication
 * builds the main form from the host form and arguments and keeps it in a field, and
 * EndApplication later closes that form. The remaining properties report the name, the version
 * text, an embedded icon and the "irc" extension.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Norlavik
{
	public class PluginApp : IPluginApp
	{
		private QuaviMex.frm_main m_frmConfig;

		public PluginApp()
		{
		}

		#region IPluginApp Members

		public bool StartApplication(System.Windows.Forms.Form mdiform, string[] args) 
		{
			try
			{
				// If the constructor throws, the field is never assigned and the error is shown
				// instead.
				m_frmConfig = new QuaviMex.frm_main(mdiform, args);
				return true;
			}
			catch (Exception ex)
			{
				// TargetSite can be null, and then the method name part stays empty.
				CodeProject.Dialog.MsgBox.Show(mdiform, "There was an error attempting to start the Configurator application.  Please contact Norlavik for support.\nError: " + (ex.TargetSite != null ? ex.TargetSite.Name : "") + " - " + ex.Message);
				return false;
			}
		}

		public bool EndApplication()
		{
			if (m_frmConfig != null)
			{
				m_frmConfig.Close();
				// A form whose closing was called off, its changes not saved, stays open and
				// keeps this plugin running.
				if (!m_frmConfig.IsDisposed)
					return false;
				// Clearing the field makes a repeated call skip closing and return true.
				m_frmConfig = null;
			}

			return true;
		}

		public string GetAppName
		{
			get{return "Configurator";}
		}

		public string GetAboutString
		{
			get
			{
				string ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
				return "Configurator - Version " + ver + "\n";
			}
		}

		public Image GetAppIcon
		{
			get
			{				
				// Each get reads the embedded resource again and returns a new Image.
				return Image.FromStream( Assembly.GetExecutingAssembly().GetManifestResourceStream("QuaviMex.Configurator.png") );
			}
		}

		public string[] GetFileExtensions
		{
			get
			{
				return new string[]{"irc"};
			}
		}

        public int GetHelpTopicId
        {
            get { return 0; }          
        }
            
		#endregion
	}
}
