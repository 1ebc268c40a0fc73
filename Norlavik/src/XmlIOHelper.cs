using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using C1.C1Zip;
using CodeProject.Dialog;

namespace Norlavik
{
	/// <summary>
	/// Set of methods to help persist/load xml to/from an IXmlPersist object.
	/// </summary>
	public class XmlIOHelper
	{
		/// <summary>
		/// Errors accumulate across all calls for the life of the process; nothing here clears the
		/// list.
		/// </summary>
		public static ArrayList ErrorList 
		{
			get 
			{
				return _errorList;
			}
		}

		public static bool LogErrors 
		{
			set 
			{
				_logErrors = value;
			}
			get 
			{
				return _logErrors;
			}
		}

		#region Persistence
		public static string SaveToString(IXmlPersister thePersister)
		{
			XmlDocument doc = new XmlDocument();
			// The element is created by doc but never attached, so the output is a fragment with
			// no XML declaration.
			XmlElement result = thePersister.SaveToElement(doc);

			//notice that we're not adding the result to the doc - just generating the string
			//hence, we're not going to be generating a valid XML document
			//instead, we're generating a chunk of an XML document
			return result.OuterXml;
		}

		public static void SaveToFile(IXmlPersister thePersister, string filename, bool zip, string zipPassword)
		{
			XmlDocument doc = new XmlDocument();

			XmlElement xmlObj = thePersister.SaveToElement(doc);
			// The persister's element becomes the single root, so SaveToElement must return
			// exactly one element.
			doc.AppendChild(xmlObj);

			//save the file
			if(zip) 
			{
				try 
				{
					C1ZipFile file;

					file=new C1ZipFile();
					file.Create(filename);
					// An empty or null password leaves the archive unprotected.
					if(zipPassword!=null && zipPassword.Length>0)
					{
						file.Password=zipPassword;
					}
					
					// The entry name is the full filename with ".xml" appended.
					System.IO.Stream s = file.Entries.OpenWriter(filename+".xml",true);
					XmlTextWriter xml = new XmlTextWriter(s,System.Text.Encoding.UTF8);
					
					doc.WriteTo(xml);

					xml.Close();
					file.Close();
				}
				catch (Exception)
				{
					// Every zip failure is reported with this same message and then reaches the
					// caller, as a failure of a plain save does.
					MsgBox.Show("Could not save the file.  The file is currently being used by another process.  Please save the file with a different file name.", "Norlavik CommPro", MessageBoxButtons.OK, MessageBoxIcon.Error);
					throw;
				}
			}
			else 
			{
				// Write failures here propagate to the caller; the file is closed either way.
				XmlTextWriter xml = new XmlTextWriter(filename,System.Text.Encoding.UTF8);
				try
				{
					doc.WriteTo(xml);
				}
				finally
				{
					xml.Close();
				}
			}
		}

		public static bool LoadFromString(IXmlPersister thePersister, string theXML)
		{
			try
			{
				XmlDocument doc=new XmlDocument();
				// A null resolver stops external DTDs and entities from being fetched while
				// parsing.
				doc.XmlResolver=null;
				doc.LoadXml(theXML);
            
				XmlElement xmlObj = doc.DocumentElement;
				
				bool result = thePersister.LoadFromElement(xmlObj);
				doc=null;
				
				return result;
			}
			catch 
			{
				return false;
			}
		}

		public static bool LoadFromFile(IXmlPersister thePersister, string filename, bool zip, string zipPassword)
		{
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver=null;

			// Zip open and read errors are not caught here and propagate to the caller.
			if(zip) {
				C1ZipFile file=new C1ZipFile();
				file.Open(filename);
				if(zipPassword!=null && zipPassword.Length>0)
				{
					file.Password=zipPassword;
				}
				// Only the first entry is read. With no entries the document stays empty,
				// DocumentElement is null, and the result depends on how the persister handles
				// null. The archive and the entry's reader are closed also when it does not parse.
				try
				{
					if(file.Entries.Count>0) 
					{
						using(System.IO.Stream entry = file.Entries[0].OpenReader())
						{
							doc.Load(entry);
						}
					}
				}
				finally
				{
					file.Close();
				}
				file=null;
			}
			else 
			{
				doc.Load(filename);
			}

			XmlElement xmlObj = doc.DocumentElement;
			bool result = thePersister.LoadFromElement(xmlObj);
			doc=null;
			
			return result;
		}

		#endregion

		#region Helper Methods

		//
		// some useful methods to help out reading/writing
		//

		public static XmlElement GetUniqueElement(string theName, XmlElement parentElement)
		{
			XmlNodeList list = parentElement.GetElementsByTagName(theName);
			if(list!=null) 
			{
				// GetElementsByTagName never returns null, so an absent element comes back as null
				// from list[0]; with duplicates, the first in document order wins.
				return (XmlElement) list[0];
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// These overloads leave theValue untouched when the attribute is missing or unparsable, so
		/// callers preset defaults before calling.
		/// </summary>
		public static void GetAttributeValue(XmlElement theElement, string theKey, ref int theValue) 
		{
			try 
			{
				if(theElement.HasAttribute(theKey)) 
				{
					theValue=Convert.ToInt32(theElement.GetAttribute(theKey));
				}
			}
			catch (Exception e)
			{
				if(_logErrors) 
				{
					string error="Error getting attribute " + theKey + " on " + 
								  theElement.Name + ".  " + e.Message;
					_errorList.Add(error);
				}
			}
		}

		public static void GetAttributeValue(XmlElement theElement, string theKey, ref bool theValue) 
		{
			try 
			{
				if (theElement.HasAttribute(theKey)) 
				{
					theValue = Convert.ToBoolean(theElement.GetAttribute(theKey));
				}
			}
			catch (Exception e)
			{
				if(_logErrors) 
				{
					string error="Error getting attribute " + theKey + " on " + 
								  theElement.Name + ".  " + e.Message;
					_errorList.Add(error);
				}
			}
		}

		public static void GetAttributeValue(XmlElement theElement, string theKey, ref string theValue) 
		{
			try 
			{
				if(theElement.HasAttribute(theKey)) 
				{
					theValue=theElement.GetAttribute(theKey);
				}
			}
			catch (Exception e)
			{
				if(_logErrors) 
				{
					string error="Error getting attribute " + theKey + " on " + 
								  theElement.Name + ".  " + e.Message;
					_errorList.Add(error);
				}
			}
		}

		public static void GetAttributeValue(XmlElement theElement, string theKey, ref double theValue) 
		{
			try 
			{
				if(theElement.HasAttribute(theKey)) 
				{
					theValue= Convert.ToDouble(theElement.GetAttribute(theKey));
				}
			}
			catch (Exception e)
			{
				if(_logErrors) 
				{
					string error="Error getting attribute " + theKey + " on " + 
						theElement.Name + ".  " + e.Message;
					_errorList.Add(error);
				}
			}
		}

		#endregion

		#region Fields

		private static ArrayList _errorList=new ArrayList();
		private static bool _logErrors=true;

		#endregion
	}
}
