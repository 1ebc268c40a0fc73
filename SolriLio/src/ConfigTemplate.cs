/*
 * Wraps an XML document that describes a configuration template and checks it once, in the
 * constructor, to set Valid. Name and ShortDescription read attributes of the first configInfo
 * element, and LongDescription reads that element's first child only when the child is named
 * longDescription. Each property queries the document again on every call, so later edits to the
 * same XmlDocument show through, but Valid is not recomputed.
 */
using System;
using System.Xml;

namespace SolriLio
{
	public class ConfigTemplate
	{
		private System.Xml.XmlDocument _theXml = null;
		private bool _valid = true;
		
		public ConfigTemplate(XmlDocument templateXml)
		{
			_theXml = templateXml;
			validate();
		}

		public string Name
		{
			get
			{
				// With no configInfo element the list is empty, and null is returned.
				XmlNodeList nl = _theXml.GetElementsByTagName("configInfo");
				if(nl.Count > 0)
				{
					return ( (XmlElement)nl[0] ).GetAttribute("configName");
				}	
				else
				{
					return null;
				}
			}
		}

		public string ShortDescription
		{
			get
			{
				XmlNodeList nl = _theXml.GetElementsByTagName("configInfo");
				if(nl.Count > 0)
				{
					return ( (XmlElement)nl[0] ).GetAttribute("shortDescription");
				}
				else
				{
					return null;
				}
			}
		}

		public string LongDescription
		{
			get
			{
				XmlNodeList nl = _theXml.GetElementsByTagName("configInfo");
				if(nl.Count > 0)
				{
					// Only the first child is checked, so a longDescription element that comes
					// after another element or a comment yields null.
					if(((XmlElement)nl[0]).FirstChild != null)
					{
						if(((XmlElement)nl[0]).FirstChild.Name == "longDescription")
						{
							return nl[0].FirstChild.InnerText;
						}
						else
							return null;
					}
					else
						return null;
				}
				else
				{
					return null;
				}		
			}
		}

		public override string ToString()
		{
			return this.Name;
		}

		public XmlDocument XMLDocument
		{
			get{return _theXml;}
		}

		public Boolean Valid
		{
			get{return _valid;}
		}

		/// <summary>
		/// Each check can only clear the flag, so a single failed rule makes the template invalid,
		/// and all three rules run regardless.
		/// </summary>
		private void validate()
		{
			_valid = true;

			//The config type needs to be 'template'
			if( ((XmlElement)_theXml.GetElementsByTagName("config")[0]).GetAttribute("configType").ToLower() != "template")
			{
				_valid = false;
			}

			//The template needs a valid name
			if(String.IsNullOrEmpty(this.Name))
			{
				_valid = false;
			}

			//There must be some config values in the template
			if(_theXml.GetElementsByTagName("configValues")[0].ChildNodes.Count < 1)
			{
				_valid = false;
			}
		}
	}
}
