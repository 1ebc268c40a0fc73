/*
 * Holds analyzer settings in the base class's m_options store under fixed keys, with a settings
 * file next to the program overriding built-in values. Loading applies the hard-coded defaults
 * first and then the file, so any value in the file wins. If the file is absent, the current
 * values are written out to create it. The typed properties read and write the same keys that the
 * load methods fill.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Norlavik;

namespace SpectrumAnalyzer
{
    public class AnalyzerOptions:OptionsBase
    {
        #region Default s
        /// <summary>
        /// Built-in values that LoadHardDefaults copies into m_options; the Default properties
        /// return these unchanged.
        /// </summary>
        float m_DefaultRadioDetectionTime = 3;
        float m_DefaultAverageUpdateRate = 1;
        float m_DefaultAverageOverTime = 5;
        byte m_DefaultNoiseTolerance = 70;
        byte m_DefaultComPort = 1;
        #endregion
        /// <summary>
        /// Fixed path in the startup folder, shared by loading and by the parameterless SaveToFile.
        /// </summary>
        string _filename = Application.StartupPath + @"\AnalyzerSettings.xml";
        
        public AnalyzerOptions():base()
        {
            // Running this in the constructor means the properties have values before any caller
            // reads them.
            LoadAllDefaults();
        }

        public override void LoadHardDefaults()
        {
            m_options["RadioDetectionTime"] = m_DefaultRadioDetectionTime;
            m_options["AverageOverTime"] = m_DefaultAverageOverTime;
            m_options["NoiseTolerance"] = m_DefaultNoiseTolerance;
            m_options["AverageUpdateRate"] = m_DefaultAverageUpdateRate;
            m_options["ComPort"] = m_DefaultComPort;
        }

        public override void LoadFileDefaults()
        {

            // On the first run there is no file, so the else branch saves the hard defaults that
            // were just loaded.
            if (File.Exists(_filename))
            {
                LoadFromFile(_filename, false, null);
            }
            else
            {
                SaveToFile(_filename, false, null);
            }
        }

        public override void LoadAllDefaults()
        {
            // This order matters: loading the file second lets its values replace the hard
            // defaults.
            LoadHardDefaults();
            LoadFileDefaults();
        }

        public void SaveToFile()
        {
            base.SaveToFile(_filename, false, null);
        }

        public float DefaultRadioDetectionTime
        {
            get { return m_DefaultRadioDetectionTime; }
        }
        public float RadioDetectionTime
        {
            // Convert is used rather than a cast, so a stored value of another type, such as the
            // string "3", still reads back as 3f.
            get { return Convert.ToSingle(m_options["RadioDetectionTime"]); }
            set { m_options["RadioDetectionTime"] = value; }
        }
        public float DefaultAverageUpdateRate
        {
            get { return m_DefaultAverageUpdateRate; }
        }
        public float AverageUpdateRate
        {
            get { return Convert.ToSingle(m_options["AverageUpdateRate"]); }
            set { m_options["AverageUpdateRate"] = value; }
        }
        public float DefaultAverageOverTime
        {
            get { return m_DefaultAverageOverTime; }
        }
        public float AverageOverTime
        {
            get { return Convert.ToSingle(m_options["AverageOverTime"]); }
            set { m_options["AverageOverTime"] = value; }
        }
        public byte DefaultNoiseTolerance
        {
            get { return m_DefaultNoiseTolerance; }
        }
        public byte NoiseTolerance
        {
            // Convert.ToByte throws OverflowException if the stored value lies outside 0–255.
            get { return Convert.ToByte(m_options["NoiseTolerance"]); }
            set { m_options["NoiseTolerance"] = value; }
        }
        public byte DefaultComPort
        {
            get { return m_DefaultComPort; }
        }
        public byte ComPort
        {
            get { return Convert.ToByte(m_options["ComPort"]); }
            set { m_options["ComPort"] = value; }
        }
    }
}
