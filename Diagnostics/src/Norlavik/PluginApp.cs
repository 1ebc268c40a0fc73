using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1Chart;

using Norlavik;
using SerialNET;
using CodeProject.Dialog;

namespace Norlavik
{
    /// <summary>Public methods for Termapp to call and initalize the PlugIn main form.</summary>
	public class PluginApp : IPluginApp
	{
        private Diagnostics.frm_Diag m_frmDiag = null;

        public PluginApp() { }
        ///<Summary>Start running the Diagnostics application.</Summary>
        ///<param name="mdiform">The MDI parent form</param>
        ///<param name="args">command line arguments passed from termapp</param>
        public bool StartApplication(Form mdiform, string[] args)
        {
            try
            {
                // The form is built here but not shown; a constructor failure lands in the catch
                // and returns false.
                m_frmDiag = new Diagnostics.frm_Diag(mdiform, args);
                return true;
            }
            catch (Exception ex)
            {
                // ex.TargetSite is null when the method that threw is unknown; the message then
                // names no method.
                MsgBox.Show(mdiform, "There was an error attempting to start the Diagnostics application.  Please contact Norlavik for support.\nError: "
                    + (ex.TargetSite != null ? ex.TargetSite.Name : "") + " - " + ex.Message, "Norlavik CommPro");
                return false;
            }
        }
        ///<Summary>Called when app is closed</Summary>
        public bool EndApplication()
        {
            // Clearing the reference after closing makes a repeated EndApplication call do
            // nothing, and it still returns true.
            if (m_frmDiag != null)
            {
                m_frmDiag.Close();
                m_frmDiag = null;
            }
            return true;
        }
        ///<summary>Handled request for the application name.</summary>
        public string GetAppName
        {
            get { return "Diagnostics"; }
        }
        ///<Summary>Called by the app launcher when asking for the version of this application.</Summary>
		public string GetAboutString
		{get 
        {
            // Version comes from this plug-in assembly, not the host, so it changes with each
            // plug-in build.
            string appVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string aboutMsg = "Diagnostics - Version " + appVersion + "\n";

            return aboutMsg;
        }}

        ///<Summary>getter for the Application Icon </Summary>
        public System.Drawing.Image GetAppIcon
        {
            get
            {
                System.Reflection.Assembly thisAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                // The resource name must match the embedded file name exactly; a missing resource
                // yields a null stream and Image.FromStream fails.
                Image iconImage = Image.FromStream(thisAssembly.GetManifestResourceStream("Diagnostics.Diagnostics.png"));

                return iconImage;
            }
        }


        public string[] GetFileExtensions
        {
            // A new array on each call, so callers cannot alter the stored extension list.
            get { return new string[1] { "inw" }; }
        }


        public int GetHelpTopicId
        {
            get { return 0; }
        }
	}
}
