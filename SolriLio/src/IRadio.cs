/*
 * Declares the operations a radio implementation provides: reading and writing its configuration
 * over a serial port, and exchanging it as XML.
 */
namespace SolriLio
{
	public interface IRadio {
		int ReadConfigFromRadio(SerialNET.Port port);
		int WriteConfigToRadio(SerialNET.Port port);
		int ResetToDefaults();
		int GenerateDocumentation();
		int ApplyTemplate(System.Xml.XmlDocument doc);
		int ApplyUserConfig(System.Xml.XmlDocument doc);
		System.Xml.XmlDocument GetUserConfig();
	}
}
