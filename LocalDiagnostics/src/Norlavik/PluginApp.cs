/*
 * Plugin entry point that opens the local diagnostics form inside the host's MDI window and gives
 * the host the plugin's name, version text, icon, file types and help id. StartApplication creates
 * the form and EndApplication closes it; the form reference is the only state they share.
 */
using System;

using System.Reflection;
using Norlavik;

using System.Windows.Forms;

namespace Norlavik
{
	public class PluginApp:IPluginApp
	{
		private LocalDiagnostics.frm_LocalDiag m_frmLocalDiag;

		public PluginApp(){
		}

		public bool StartApplication(Form mdiform, string[] args){
			try{
				// Any exception while constructing the form is shown to the user in a message box
				// and reported to the host as false instead of being thrown.
				m_frmLocalDiag = new LocalDiagnostics.frm_LocalDiag(mdiform);		
				return true;
			}catch(System.Exception ex){
				// TargetSite can be null for some exceptions; the message then names no method.
				CodeProject.Dialog.MsgBox.Show(mdiform, "There was an error attempting to start the Local Diagnostics application.  Please contact Norlavik for support.\nError: " + (ex.TargetSite != null ? ex.TargetSite.Name : "") + " - " + ex.Message);
				return false;
			}
		}

		public bool EndApplication(){	
			// The null check and reset make a repeated call, or a call without a successful start,
			// do nothing.
			if(m_frmLocalDiag != null){
				m_frmLocalDiag.Close();
				m_frmLocalDiag = null;
			}
			return true;
		}

		public string GetAppName{
			get { 
				return "Local Diagnostics";
			}
		}

		public string GetAboutString{
			get {
				// The version shown is the assembly version of this plugin, not of the host.
				AssemblyName n = Assembly.GetExecutingAssembly().GetName();
				string version = n.Version.ToString();
 
				return "LocalDiagnostics - Version " + version +"\n";
			}
		}

		public System.Drawing.Image GetAppIcon{
			get {
				Assembly a = Assembly.GetExecutingAssembly();
				// The icon is loaded from an image resource embedded in this assembly.
				return System.Drawing.Image.FromStream(a.GetManifestResourceStream("LocalDiagnostics.LocalDiagnostics.png"));
			}
		}

		public string[] GetFileExtensions{
			get {
				// An empty array, so the plugin registers no file types.
				return new string[0];
			}
		}

		public int GetHelpTopicId{
			get { return(0); }
		}
	}

}
