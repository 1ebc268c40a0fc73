using System;
using System.Windows.Forms;
using C1.C1Pdf;
using System.IO;
using CodeProject.Dialog;

namespace Norlavik
{
	/// <summary>
	/// Summary description for Utilities.
	/// </summary>
	public class Utilities
	{
		public Utilities()
		{
		}

		/// <summary>
		/// Returns 0 when the report was saved and opened, or saved with no viewer to open it; 1
		/// when the dialog was cancelled or the stamped retry of a failed save failed.
		/// </summary>
		public static int SaveAndViewReport(string defaultFilename, C1PdfDocument pdfDoc)
		{
			const string viewerMissing = "Norlavik CommPro requires Adobe Acrobat to view/print reports.  Please visit www.adobe.com to download and install the free Acrobat Reader at your convenience.";
			SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
			dlg.FileName = defaultFilename;
			dlg.Title = "Select Filename and Path";
			dlg.DefaultExt = "PDF";
			dlg.Filter = "PDF Document (*.pdf)|*.pdf";

			if (DlgBox.ShowDialog(dlg) == System.Windows.Forms.DialogResult.OK)
			{
				string fileName=dlg.FileName;
				bool saved = false;
				try
				{
					pdfDoc.Save(fileName);
					saved = true;
					System.Diagnostics.Process.Start(fileName);
				}
				catch (Exception)
				{
					// A report that was saved is not saved again when only the viewer failed.
					if (saved)
					{
						MsgBox.Show(viewerMissing,"Norlavik CommPro");
						return 0;
					}
					// The retry inserts the current tick count before the extension, e.g.
					// C:\r\out.pdf becomes C:\r\out [638...].pdf. A dot that lies before the last
					// backslash belongs to a folder, so the stamp goes at the end of the name
					// instead.
					int extIndex = fileName.LastIndexOf(".");
					if (extIndex < fileName.LastIndexOf("\\"))
						extIndex = fileName.Length;
					fileName = fileName.Insert(extIndex, " ["+DateTime.Now.Ticks.ToString()+"]");
					try
					{
						pdfDoc.Save(fileName);
						System.Diagnostics.Process.Start(fileName);
					}
					catch (Exception)
					{
						// A failure of either the save or the viewer launch reaches this message.
						MsgBox.Show(viewerMissing,"Norlavik CommPro");
						return 1;
					}
				}

				return 0;
			}
			else
			{
				return 1;
			}
		}
	}
}
