using System.Xml;

namespace Norlavik
{
	/// <summary>
	/// Interace describing an object who has the ability to save its
	/// state to an XML file/xml string.
	/// </summary>
	public interface IXmlPersister
	{
		/// <summary>
		/// Returns only the element's markup, with no XML declaration.
		/// </summary>
		string SaveToString();
		/// <summary>
		/// With zip set, the XML is stored inside a zip archive, password-protected when a
		/// non-empty password is given.
		/// </summary>
		void SaveToFile(string filename, bool zip, string zipPassword);

		XmlElement SaveToElement(XmlDocument theDoc);

		bool LoadFromString(string theXML);
		bool LoadFromFile(string filename, bool zip, string zipPassword);
		bool LoadFromElement(XmlElement theElement);
	}
}
