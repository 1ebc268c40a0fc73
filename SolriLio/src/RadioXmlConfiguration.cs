using System;
using System.Xml;
using System.Windows.Forms;	// for relative path to the schema file (...binn\Debug)

namespace SolriLio
{
	/// <summary>
	/// Class used to encapsulate radio configuration defined in a XML format
	/// </summary>
	public class RadioXmlConfiguration
	{
		#region Enumerations
		/// <summary>
		/// Specifies the type of configuration this XML represents
		/// </summary>
		public enum RadioXmlConfigurationConfigType
		{
			/// <summary>
			/// Configuration is a "generic" template that does not represent a 
			/// specific radio's EEPROM but instead could be applied to any radio
			/// of the specified type
			/// </summary>
			TEMPLATE = 10,
			/// <summary>
			/// Configuration is a user created configuration that contains a specific radio's 
			/// configuration and the radio it pertains to.
			/// </summary>
			USERCONFIG = 20,
			/// <summary>
			/// Configuration type could not be determined.
			/// </summary>
			UNKNOWN = 99
		}

		/// <summary>
		/// Specifies the type of radio this XML represents
		/// </summary>
		public enum RadioXmlConfigurationRadioType
		{
			FGR09 = 10,
			I24 = 20,
			DIO = 30,
			HT900 = 40,
			HT24 = 50,
			UNKNOWN = 99
		}
		#endregion
		#region Constants
		private const string XML_SCHEMA_FILENAME = "configGUISchema.xsd";
		#endregion
		#region Fields
		XmlDocument _theXml = null;
		string _validationError = "";
		bool _isValidXml = true;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructs an XML file of the specified type formatted for the specified Norlavik radio.
		/// </summary>
		/// <remarks>
		/// The Validate method should be called after construction.
		/// </remarks>
		public RadioXmlConfiguration(RadioXmlConfigurationConfigType configType,
												RadioXmlConfigurationRadioType radioType,
												string serialNumber, string firmwareVersion)
		{
			createBaseXml(configType, radioType, serialNumber, firmwareVersion);
		}
		/// <summary>
		/// Constructs an object from a string of well-formed XML.
		/// </summary>
		/// <remarks>
		/// The Validate method should be called after construction 
		/// to determine if the passed string is valid and well-formed.
		/// </remarks>
		public RadioXmlConfiguration(System.Xml.XmlDocument doc)
		{
			_theXml = doc;
		}
		#endregion
		#region Methods
		private void createBaseXml(RadioXmlConfigurationConfigType configType,
											RadioXmlConfigurationRadioType radioType,
											string serialNumber, string firmwareVersion)
		{
			// create a standard XML document
			_theXml = new XmlDocument();

			// initialize the root and append children...
			_theXml.LoadXml("<solriLio " +
								"xmlns:xsi = \"http://www.w3.org/2001/XMLSchema-instance\" " +
								"xsi:noNamespaceSchemaLocation = \"" + XML_SCHEMA_FILENAME + "\"/>");

			// create and initialize config element
			XmlElement configNode = _theXml.CreateElement("config");
			XmlAttribute configTypeAttrib = _theXml.CreateAttribute("configType");
			XmlAttribute radioTypeAttrib = _theXml.CreateAttribute("radioType");
			// If configType is UNKNOWN, the attribute is still added but with an empty value. The
			// same happens for radioType.
			switch(configType)
			{
				case RadioXmlConfigurationConfigType.TEMPLATE:
					configTypeAttrib.Value = "template";
					break;
				case RadioXmlConfigurationConfigType.USERCONFIG:
					configTypeAttrib.Value = "userConfig";
					break;
			}

			switch (radioType)
			{
				case RadioXmlConfigurationRadioType.FGR09:
					// The FGR09 enum member is written as "FGR900"; the RadioType getter maps that
					// text back to FGR09. Both mappings must change together.
					radioTypeAttrib.Value = "FGR900";
					break;
				case RadioXmlConfigurationRadioType.I24:
					radioTypeAttrib.Value = "I24";
					break;
				case RadioXmlConfigurationRadioType.DIO:
					radioTypeAttrib.Value = "DIO";
					break;
				case RadioXmlConfigurationRadioType.HT24:
					radioTypeAttrib.Value = "HT24";
					break;
				case RadioXmlConfigurationRadioType.HT900:
					radioTypeAttrib.Value = "HT900";
					break;
			}
			configNode.SetAttributeNode(configTypeAttrib);
			configNode.SetAttributeNode(radioTypeAttrib);

			// The order of children appended here is config, radio, configValues, configInfo. Any
			// schema that enforces element order must match this sequence.
			_theXml.DocumentElement.AppendChild(configNode);

			// create and initialize the radio element
			XmlElement radioNode = _theXml.CreateElement("radio");
			XmlAttribute serialNoAttrib = _theXml.CreateAttribute("serialNumber");
			// Null serial and firmware values are stored as empty attributes, so the attributes
			// always exist for the getters that follow.
			if(serialNumber != null)
				serialNoAttrib.Value = serialNumber;
			else
				serialNoAttrib.Value = "";
			XmlAttribute firmwareNoAttrib = _theXml.CreateAttribute("firmwareVersion");
			if(firmwareVersion != null)
				firmwareNoAttrib.Value = firmwareVersion;
			else
				firmwareNoAttrib.Value = "";

			radioNode.SetAttributeNode(serialNoAttrib);
			radioNode.SetAttributeNode(firmwareNoAttrib);

			_theXml.DocumentElement.AppendChild(radioNode);

			// append an empty configValues element
			XmlElement configValNode = _theXml.CreateElement("configValues");
			_theXml.DocumentElement.AppendChild(configValNode);

			// append the configInfo element - describes the configuration
			// empty right now.  TemplateXXXX properties available to
			// populate later.
			XmlElement configInfo = _theXml.CreateElement("configInfo");
			XmlAttribute nameAtt = _theXml.CreateAttribute("configName");
			nameAtt.Value = "";
			XmlAttribute descAtt = _theXml.CreateAttribute("userDescription");
			descAtt.Value ="";
			XmlAttribute shortDescAtt = _theXml.CreateAttribute("shortDescription");
			shortDescAtt.Value = "";

			// configInfo starts with no child nodes, so the first TemplateLongDescription set
			// appends one.
			configInfo.SetAttributeNode(nameAtt);
			configInfo.SetAttributeNode(shortDescAtt);
			configInfo.SetAttributeNode(descAtt);
			_theXml.DocumentElement.AppendChild(configInfo);
		}

		// This method is called automatically during schema validation
		private void validationCallBack(object sender, System.Xml.Schema.ValidationEventArgs args)
		{
			// isValid sets the flag again before each run, so an error counts for that run only.
			_isValidXml = false;
			_validationError = args.Message;
		}

		// validates the string passed into the constructor from the string
		// passed into the constructor is invalid according to the schema provided.
		private bool isValid()
		{
			try
			{
				XmlTextReader xmlValidationTextReader =
					new XmlTextReader(new System.IO.StringReader(_theXml.OuterXml));

				XmlValidatingReader xmlValidatingReader = 
					new XmlValidatingReader(xmlValidationTextReader);

				// The schema is loaded from the application's startup folder, so
				// configGUISchema.xsd has to be deployed beside the executable or validation
				// fails.
				xmlValidatingReader.Schemas.Add( null,
					Application.StartupPath + "\\" + XML_SCHEMA_FILENAME);

				// add validation event handler to XmlValidatingReader, which will
				// validate when the reader reads the string passed to RadioXmlConfiguration
				xmlValidatingReader.ValidationEventHandler +=
					new System.Xml.Schema.ValidationEventHandler(validationCallBack);

				// Loop until Reader has read all nodes
				_isValidXml = true;
				while (xmlValidatingReader.Read()) { }
				return _isValidXml;
			}
			catch (System.Exception)
			{
				// Any exception while validating counts as invalid, including a missing schema
				// file or a load failure. No validation message is recorded for these cases.
				return false;
			}
		}
		#endregion
		#region Properties
		/// <summary>
		/// Indicates wether or not the constructed XML validated against the base template configuration file
		/// </summary>
		public bool Valid
		{
			get
			{
				// Validates the whole document again on every read. The document is serialised and
				// parsed in full, so reading this in a loop is expensive.
				return isValid();
			}
		}
		/// <summary>
		/// Returns an XmlDocument representing the RadioXmlConfiguration object
		/// if the string passed into the constructor was valid XML.  Otherwise null
		/// is returned.
		/// </summary>
		public System.Xml.XmlDocument XmlDocument
		{
			get
			{
				// The document is only handed out while it validates; otherwise this returns null.
				if(isValid())
					return _theXml;
				else
					return null;
			}
		}
		/// <summary>
		/// Returns the name of the configuration template
		/// </summary>
		public string Name
		{
			get
			{
				return TemplateName;
			}
		}
		/// <summary>
		/// Short description of the template.
		/// </summary>
		public string ShortDescription
		{
			get
			{
				return TemplateShortDescription;
			}
		}
		/// <summary>
		/// Returns the long description of the template.
		/// </summary>
		public string LongDescription
		{
			get
			{
				return TemplateLongDescription;
			}
		}
		/// <summary>
		/// Standard ToString() method is used to return the name of the template
		/// </summary>
		public override string ToString()
		{
			return TemplateName;
		}
		/// <summary>
		/// Name of the configuration template
		/// </summary>
		public string TemplateName
		{
			get
			{
				XmlElement infoElem;
				XmlNodeList infoNodes;

				// All template text accessors read and write only the first configInfo element.
				infoNodes = _theXml.DocumentElement.GetElementsByTagName("configInfo");
				// GetElementsByTagName never returns null, so this check always passes. With no
				// configInfo element, infoNodes[0] is null and the next line throws.
				if (infoNodes != null)
				{
					infoElem = (XmlElement)infoNodes[0];
					return infoElem.GetAttribute("configName");
				}
				else
					return null;
			}
			set
			{
				XmlElement infoElem;
				XmlNodeList infoNodes;

				infoNodes = _theXml.DocumentElement.GetElementsByTagName("configInfo");
				if (infoNodes != null)
				{
					infoElem = (XmlElement)infoNodes[0];
					XmlAttribute att = (XmlAttribute)infoElem.GetAttributeNode("configName");
					// The configName attribute must already exist; documents built by
					// createBaseXml always have it. A loaded document without it throws here.
					att.Value = value;
				}
			}
		}
		/// <summary>
		/// Short description of the template
		/// </summary>
		public string TemplateShortDescription
		{
			get
			{
				XmlElement infoElem;
				XmlNodeList infoNodes;

				infoNodes = _theXml.DocumentElement.GetElementsByTagName("configInfo");
				if (infoNodes != null)
				{
					infoElem = (XmlElement)infoNodes[0];
					return infoElem.GetAttribute("shortDescription");
				}
				else
					return null;
			}
			set
			{
				XmlElement infoElem; 
				XmlNodeList infoNodes;

				infoNodes = _theXml.DocumentElement.GetElementsByTagName("configInfo");
				if (infoNodes != null)
				{
					infoElem = (XmlElement)infoNodes[0];
					XmlAttribute att = (XmlAttribute)infoElem.GetAttributeNode("shortDescription");
					att.Value = value;
				}
			}
		}
		/// <summary>
		/// Long description of the template
		/// </summary>
		public string TemplateLongDescription
		{
			get
			{
				XmlElement infoElem; 
				XmlNodeList infoNodes;

				infoNodes = _theXml.DocumentElement.GetElementsByTagName("configInfo");
				if (infoNodes != null)
				{
					infoElem = (XmlElement)infoNodes[0];
					if (infoElem.FirstChild != null)
					{
						if (infoElem.FirstChild.Name == "longDescription")
							return infoNodes[0].FirstChild.InnerText;
						else
							return null;
					}
					else
						return null;
				}
				else
					return null;
			}
			set
			{
				XmlElement infoElem; 
				XmlNodeList infoNodes;

				infoNodes = _theXml.DocumentElement.GetElementsByTagName("configInfo");
				if (infoNodes != null)
				{
					infoElem = (XmlElement)infoNodes[0];
					if (infoElem.FirstChild != null)
					{
						// When the first child of configInfo is not named longDescription, the
						// value is silently dropped.
						if (infoNodes[0].FirstChild.Name == "longDescription")
							infoNodes[0].FirstChild.InnerText = value;
						else
							return;
					}
					else
					{
						// The text goes into a longDescription element, the first child the getter
						// reads.
						XmlNode newNode = _theXml.CreateNode(XmlNodeType.Element, "longDescription", null);
						newNode.InnerText = value;
						infoNodes[0].AppendChild(newNode);
					}
				}
				return;
			}
		}
		/// <summary>
		/// User description of the coniguration template.
		/// </summary>
		public string UserDescription
		{
			get
			{
				XmlElement infoElem; 
				XmlNodeList infoNodes;

				infoNodes = _theXml.DocumentElement.GetElementsByTagName("configInfo");
				if (infoNodes != null)
				{
					infoElem = (XmlElement)infoNodes[0];
					return infoElem.GetAttribute("userDescription");
				}
				else
					return null;
			}
			set
			{
				XmlElement infoElem; 
				XmlNodeList infoNodes;

				infoNodes = _theXml.DocumentElement.GetElementsByTagName("configInfo");
				if (infoNodes != null)
				{
					infoElem = (XmlElement)infoNodes[0];
					XmlAttribute att = (XmlAttribute)infoElem.GetAttributeNode("userDescription");
					att.Value = value;
				}
			}
		}
		/// <summary>
		/// Serial number of the radio this XmlConfiguration pertains to. 
		/// </summary>
		public string SerialNumber
		{
			get
			{
				if (isValid())
				{
					XmlNodeList radioNode = _theXml.DocumentElement.GetElementsByTagName("radio");
					// This assumes a radio element exists. Validation passing should guarantee
					// that only if the schema requires it.
					XmlAttribute serialAtt = ((XmlElement)radioNode[0]).GetAttributeNode("serialNumber");
					return serialAtt.Value;
				}
				else
					return null;
			}
			set
			{
				if (isValid())
				{
					XmlNodeList radioNode = _theXml.DocumentElement.GetElementsByTagName("radio");
					XmlAttribute serialAtt = ((XmlElement)radioNode[0]).GetAttributeNode("serialNumber");
					serialAtt.Value = value;
				}
			}
		}
		/// <summary>
		/// Firmware version of the radio this XmlConfiguration pertains to.
		/// </summary>
		public string firmwareVersion
		{
			get
			{
				if (isValid())
				{
					XmlNodeList radioNode = _theXml.DocumentElement.GetElementsByTagName("radio");
					XmlAttribute firmwareAtt = ((XmlElement)radioNode[0]).GetAttributeNode("firmwareVersion");
					return firmwareAtt.Value;
				}
				else
					return null;
			}
			set
			{
				if (isValid())
				{
					XmlNodeList radioNode = _theXml.DocumentElement.GetElementsByTagName("radio");
					XmlAttribute firmwareAtt = ((XmlElement)radioNode[0]).GetAttributeNode("firmwareVersion");
					firmwareAtt.Value = value;
				}
			}
		}
		/// <summary>
		/// If true, serial number of the program must be compared against the serial number of the configuration
		/// before the configuration can be applied to the radio.
		/// </summary>
		public bool ForceSerialNumMatch
		{
			get
			{
				if (isValid())
				{
					XmlNodeList radioNode = _theXml.DocumentElement.GetElementsByTagName("radio");
					XmlAttribute flagAtt = ((XmlElement)radioNode[0]).GetAttributeNode("forceSerialNumMatch");
					if (flagAtt != null)
					{
						try
						{
							// Convert.ToBoolean accepts only "True" or "False", in any case and
							// with surrounding whitespace. Any other text, such as "1", throws and
							// falls back to false here.
							return System.Convert.ToBoolean(flagAtt.Value);
						}
						catch(System.Exception)
						{
							return false;
						}
					}
					return false;
				}
				else
					return false;
			}
		}
		public bool AllowNew
		{
			get
			{
				if (isValid())
				{
					XmlNodeList confValNode = _theXml.DocumentElement.GetElementsByTagName("configValues");
					XmlAttribute flagAtt = ((XmlElement)confValNode[0]).GetAttributeNode("allowNew");
					if (flagAtt != null)
					{
						try
						{
							return System.Convert.ToBoolean(flagAtt.Value);
						}
						catch(System.Exception)
						{
							return false;
						}
					}
					return false;
				}
				else
					return false;
			}
		}
		public bool SaveNewValues
		{
			get
			{
				if (isValid())
				{
					XmlNodeList confValNode = _theXml.DocumentElement.GetElementsByTagName("configValues");
					XmlAttribute flagAtt = ((XmlElement)confValNode[0]).GetAttributeNode("saveNew");
					if (flagAtt != null)
					{
						try
						{
							return System.Convert.ToBoolean(flagAtt.Value);
						}
						catch(System.Exception)
						{
							return false;
						}
					}
					return false;
				}
				else
					return false;
			}
		}
		public bool AllowOverwrite
		{
			get
			{
				if (isValid())
				{
					XmlNodeList confValNode = _theXml.DocumentElement.GetElementsByTagName("configValues");
					XmlAttribute flagAtt = ((XmlElement)confValNode[0]).GetAttributeNode("allowOverwrite");
					if (flagAtt != null)
					{
						try
						{
							return System.Convert.ToBoolean(flagAtt.Value);
						}
						catch(System.Exception)
						{
							// Unlike the other flags, allowOverwrite defaults to true: it is true
							// when the attribute is absent, unparsable, or the document is
							// invalid.
							return true;
						}
					}
					return true;
				}
				else
					return true;
			}
		}
		public RadioXmlConfigurationRadioType RadioType
		{
			get
			{
				if (isValid())
				{
					// Matching the radio type text is case-sensitive, unlike the template check in
					// ValidTemplate. For example, "fgr900" maps to UNKNOWN.
					XmlElement configNode = (XmlElement)_theXml.DocumentElement.GetElementsByTagName("config")[0];
					if (configNode.GetAttribute("radioType") == "FGR900")
						return RadioXmlConfigurationRadioType.FGR09;
					else if (configNode.GetAttribute("radioType") == "I24")
						return RadioXmlConfigurationRadioType.I24;
					else if (configNode.GetAttribute("radioType") == "DIO")
						return RadioXmlConfigurationRadioType.DIO;
					else if (configNode.GetAttribute("radioType") == "HT900")
						return RadioXmlConfigurationRadioType.HT900;
					else if (configNode.GetAttribute("radioType") == "HT24")
						return RadioXmlConfigurationRadioType.HT24;
					else
						return RadioXmlConfigurationRadioType.UNKNOWN;

				}
				else
					return RadioXmlConfigurationRadioType.UNKNOWN;
			}
		}
		public RadioXmlConfigurationConfigType ConfigType
		{
			get
			{
				if (isValid())
				{
					XmlElement configNode = (XmlElement)_theXml.DocumentElement.GetElementsByTagName("config")[0];
					if (configNode.GetAttribute("configType") == "userConfig")
						return RadioXmlConfigurationConfigType.USERCONFIG;
					else if (configNode.GetAttribute("configType") == "template")
						return RadioXmlConfigurationConfigType.TEMPLATE;
					else
						return RadioXmlConfigurationConfigType.UNKNOWN;
				}
				else
					return RadioXmlConfigurationConfigType.UNKNOWN;
			}
		}
		
		/// <summary>
		/// Adds the specified address and value to the list of configuration values
		/// stored in the XML document.
		/// </summary>
		/// <param name="eepromAddress">EEPROM address in hexadecimal</param>
		/// <param name="eepromValue">Value to be used for the EEPROM address in hexadecimal</param>
		public void AddConfigValue(int eepromAddress, byte eepromValue)
		{
			// If the document does not validate, the value is discarded without any error.
			if (isValid())
			{
				XmlElement confNode = _theXml.CreateElement("configValue");
				XmlAttribute addAtt = _theXml.CreateAttribute("address");
				// The comments call these values hexadecimal, but ToString() writes decimal. For
				// example, address 255 with value 16 is stored as "255" and "16". ConfigValues
				// reads them back with decimal Convert.
				addAtt.Value = eepromAddress.ToString();
				XmlAttribute valAtt = _theXml.CreateAttribute("value");
				valAtt.Value = eepromValue.ToString();
				confNode.SetAttributeNode(addAtt);
				confNode.SetAttributeNode(valAtt);

				XmlNode confVal = _theXml.DocumentElement.GetElementsByTagName("configValues")[0];
				confVal.AppendChild(confNode);
			}
		}
		/// <summary>
		/// This works like the two-argument overload but adds a name attribute. A null addressName
		/// is stored as an empty attribute.
		/// </summary>
		public void AddConfigValue(int eepromAddress, byte eepromValue, string addressName)
		{
			if (isValid())
			{
				XmlElement confNode = _theXml.CreateElement("configValue");
				XmlAttribute addAtt = _theXml.CreateAttribute("address");
				addAtt.Value = eepromAddress.ToString();
				XmlAttribute valAtt = _theXml.CreateAttribute("value");
				valAtt.Value = eepromValue.ToString();
				XmlAttribute nameAtt = _theXml.CreateAttribute("name");
				nameAtt.Value = addressName;
				confNode.SetAttributeNode(addAtt);
				confNode.SetAttributeNode(valAtt);
				confNode.SetAttributeNode(nameAtt);

				XmlNode confVal = _theXml.DocumentElement.GetElementsByTagName("configValues")[0];
				confVal.AppendChild(confNode);
			}
		}
		public void AddConfigValue(int eepromAddress, byte eepromValue, string addressName, bool flag)
		{
			if (isValid())
			{
				XmlElement confNode = _theXml.CreateElement("configValue");
				XmlAttribute addAtt = _theXml.CreateAttribute("address");
				addAtt.Value = eepromAddress.ToString();
				XmlAttribute valAtt = _theXml.CreateAttribute("value");
				valAtt.Value = eepromValue.ToString();
				XmlAttribute nameAtt = _theXml.CreateAttribute("name");
				nameAtt.Value = addressName;
				XmlAttribute flagAtt = _theXml.CreateAttribute("flag");
				// bool.ToString() writes "True" or "False", which Convert.ToBoolean in
				// ConfigValues can parse back.
				flagAtt.Value = flag.ToString();
				confNode.SetAttributeNode(addAtt);
				confNode.SetAttributeNode(valAtt);
				confNode.SetAttributeNode(nameAtt);
				confNode.SetAttributeNode(flagAtt);

				XmlNode confVal = _theXml.DocumentElement.GetElementsByTagName("configValues")[0];
				confVal.AppendChild(confNode);
			}
		}
		/// <summary>
		/// Returns all config values that are child elements of the configValues
		/// parent element.
		/// </summary>
		public ConfigValue[] ConfigValues
		{
			get
			{
				// Only the configValue elements are read, so a comment or text node among them is
				// passed over.
				XmlNodeList configNodes = _theXml.GetElementsByTagName("configValues")[0].SelectNodes("configValue");
				// Having no values gives null rather than an empty array, so callers must check
				// for null.
				if (configNodes.Count == 0)
					return null;

				ConfigValue[] vals = new ConfigValue[configNodes.Count];

				for(int ndx = 0; ndx < configNodes.Count; ndx++)
				{
					XmlElement valEl = (XmlElement)configNodes[ndx];
					int address;
					byte val;
					string name;
					bool flag;

					try
					{
						address = System.Convert.ToInt32(valEl.GetAttribute("address"));
						val = System.Convert.ToByte(valEl.GetAttribute("value"));
						XmlAttribute stringAtt = valEl.GetAttributeNode("name");
						if (stringAtt != null)
							name = stringAtt.Value;
						else
							name = null;
						stringAtt = valEl.GetAttributeNode("flag");
						if (stringAtt != null)
							flag = System.Convert.ToBoolean(stringAtt.Value);
						else
							flag = false;

					}
					catch (System.Exception)
					{
						// If any single entry has a bad address, value or flag, the whole result
						// becomes null, not just that entry. For example, a value of "256"
						// overflows a byte and triggers this.
						return null;
					}

					vals[ndx] = new ConfigValue(address, val, name, flag);
				}

				return vals;
			}
		}
		/// <summary>
		/// Returns true, if the current configuration is a valid template.  I.e):
		///		- It has at least one configValues child.
		///		- The config type is Template
		///		- it has a Name 
		/// </summary>
		public bool ValidTemplate
		{
			get
			{
				bool valid=true;
				// Unlike the ConfigType getter, this comparison ignores case and does not require
				// the document to validate first.
				if (!((XmlElement)_theXml.GetElementsByTagName("config")[0]).GetAttribute("configType").ToLower().Equals("template"))
				{
					valid = false;
				}
				// Name returns null when the configName attribute is missing, so Length throws
				// instead of reporting the template as invalid.
				if (Name.Length < 1)
				{
					valid = false;
				}
				// Counts all child nodes, so whitespace or comment nodes inside configValues also
				// satisfy the rule of having at least one value.
				if (_theXml.GetElementsByTagName("configValues")[0].ChildNodes.Count < 1)
				{
					valid = false;
				}
				return valid;
			}
		}
		#endregion
	}
}
