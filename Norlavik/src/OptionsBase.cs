using System.Collections;
using System.Xml;

namespace Norlavik
{
	/// <summary>
	/// OptionsBase is a base class for dealing with persisting/loading
	/// options to and from files.  Contains virtual methods for dealing
	/// with loading default values.
	/// </summary>
	public class OptionsBase : IXmlPersister
	{
		/// <summary>
		/// Keys and values are stored as whatever objects subclasses put in; SaveToElement writes
		/// each with ToString(), and LoadFromElement always stores strings back.
		/// </summary>
		protected Hashtable m_options;

		public OptionsBase()
		{
			m_options=new Hashtable();
		}

		#region Load Defaults

		//
		// Load Defaults
		//

		public virtual void LoadFileDefaults()
		{
		}

		public virtual void LoadHardDefaults()
		{
		}

		public virtual void LoadAllDefaults()
		{
		}

		#endregion

		#region Persistence

		//
		// Persistence
		//

		#region IXmlPersister Members
	
		public string SaveToString()
		{
			return XmlIOHelper.SaveToString(this);
		}

		public void SaveToFile(string filename, bool zip, string zipPassword)
		{
			XmlIOHelper.SaveToFile(this, filename, zip, zipPassword);
		}

		public bool LoadFromString(string theXML)
		{
			return XmlIOHelper.LoadFromString(this,theXML);
		}

		public bool LoadFromFile(string filename, bool zip, string zipPassword)
		{
			return XmlIOHelper.LoadFromFile(this,filename,zip, zipPassword);
		}

		public XmlElement SaveToElement(XmlDocument theDoc)
		{
			XmlElement optionsElement=theDoc.CreateElement("Options");

			IDictionaryEnumerator myEnumerator = m_options.GetEnumerator();
			while (myEnumerator.MoveNext())
			{
				XmlElement optElement=theDoc.CreateElement("Option");
				optElement.SetAttribute("Key", myEnumerator.Key.ToString());
				// A value that is markup, such as a persisted object, is stored as markup; any
				// other, such as text with a bare '<' or '&', is stored as text.
				try
				{
					optElement.InnerXml=myEnumerator.Value.ToString();
				}
				catch (XmlException)
				{
					optElement.InnerText=myEnumerator.Value.ToString();
				}
				optionsElement.AppendChild(optElement);
			}

			return optionsElement;
		}

		public bool LoadFromElement(XmlElement theElement)
		{
			try 
			{
				XmlElement optionElement;
				XmlNodeList optionElementList;

				string optionKey;
				string optionValue;
            
				// GetElementsByTagName searches all descendants, so Option elements nested at any
				// depth are read, not just direct children.
				optionElementList = theElement.GetElementsByTagName("Option");
				if(optionElementList!=null)
				{
					for(int j=0;j<optionElementList.Count;j++)
					{
						optionElement=(XmlElement) optionElementList[j];
					
						// Option elements without a Key attribute are skipped silently; a repeated
						// key overwrites the earlier value, so the last one wins.
						if(optionElement.HasAttribute("Key"))
						{
							optionKey = optionElement.GetAttribute("Key");
							// An option with an element inside holds markup; any other holds text.
							optionValue = optionElement.SelectSingleNode("*") != null ? optionElement.InnerXml : optionElement.InnerText;
							m_options[optionKey]=optionValue;
						}
					}
				}

				return true;
			}
			catch 
			{
				return false;
			}
        
		}

		#endregion
		#endregion
	}
}
