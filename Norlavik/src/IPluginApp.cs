using System.Windows.Forms;
using System.Drawing;

namespace Norlavik
{
	/// <summary>
	/// PlugIns are DLLs that can be loaded by the Plug-In Manager upon 
	/// startup of the application.  All PlugIns must implement 
	/// this interface.
	/// </summary>
	public interface IPluginApp
	{
		/// <summary>
		/// mdiform is the host's main form passed to the plug-in at start; the bool reports whether
		/// startup succeeded.
		/// </summary>
		bool StartApplication(Form mdiform, string[] args);
		bool EndApplication();
		string GetAppName {get;}
		Image GetAppIcon {get;}
		/// <summary>
		/// Presumably the file extensions the plug-in handles, so the host can route files to it.
		/// </summary>
		string[] GetFileExtensions {get;}
		string GetAboutString {get;}
		int GetHelpTopicId {get;}
	}
}
