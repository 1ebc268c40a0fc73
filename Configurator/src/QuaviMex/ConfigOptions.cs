/*
 * Keeps the configurator's options in the inherited m_options store; Port is the only one here.
 * Built-in values are written first, then overlaid from ConfigSettings.xml beside the executable,
 * or that file is created from them if absent. Reset and the parameterless SaveToFile reuse the
 * same path.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace QuaviMex
{
    /// <summary>
    /// ConfigOptions - options
    /// </summary>
    public class ConfigOptions : Norlavik.OptionsBase
    {
        int _port = 1;
        /// <summary>
        /// Built from Application.StartupPath, so the file sits with the executable rather than the
        /// working directory.
        /// </summary>
        string _filename = Application.StartupPath + "\\ConfigSettings.xml";

        /// <summary>
        /// ConfigOptions - constructor 
        /// </summary>
        public ConfigOptions()
        {
            // Hard defaults must come first so file values override them.
            LoadHardDefaults();
            LoadFileDefaults();
        }

        /// <summary>
        /// LoadHardDefaults - method
        /// </summary>
        public override void LoadHardDefaults()
        {

            m_options["Port"] = _port;
        }

        /// <summary>
        /// LoadFileDefaults - method
        /// </summary>
        public override void LoadFileDefaults()
        {
            if (File.Exists(_filename))
                LoadFromFile(_filename, false, null);
            else
                SaveToFile(_filename, false, null);
        }

        /// <summary>
        /// LoadAllDefaults - method
        /// </summary>
        public override void LoadAllDefaults()
        {
            LoadHardDefaults();
            LoadFileDefaults();
        }
        
        /// <summary>
        /// Reset - method
        /// </summary>
        public void Reset()
        {
            LoadAllDefaults();
        }

        /// <summary>
        /// SaveToFile - method
        /// </summary>
        public void SaveToFile()
        {
            SaveToFile(_filename, false, null);
        }

        #region Properties
        /// <summary>
        /// Port - property
        /// </summary>
        public int Port
        {
            get
            {
                // Convert.ToInt32 gives 0 for a null entry and throws if the value can't convert.
                return Convert.ToInt32(m_options["Port"]);
            }
            set
            {
                m_options["Port"] = value;
            }
        }
        #endregion Properties
    }
}
