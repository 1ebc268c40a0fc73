/*
 * Builds a one-page PDF report of the DIO radio's settings, loads and saves user configurations as
 * XML, and fills the factory default register table. Every method works on _configValues, a
 * SortedList keyed by register address that holds byte values, so the list must already be
 * populated (for example by loadDefaults) before a report, import or export runs.
 * GenerateDocumentation and GetUserConfig first call updateConfigFromGui so that unsaved edits on
 * screen reach the list. ApplyUserConfig merges imported values into a clone and then pushes them
 * to the screen. Imported addresses that the list lacks go into _tempNewConfigValues, and
 * GetUserConfig writes them out again only when the import set _saveNewValues.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml;
using CodeProject.Dialog;
using Norlavik;
using System.Threading;
using C1.C1Pdf;

namespace SolriLio
{

    /// <summary>
    /// Configuration control for the DIO radio.
    /// </summary>
    ///
    public partial class DIO : RadioConfigControl
    {
        /// <summary>
        /// Draws a header band: an image at the top right, three stacked boxes beside it (serial,
        /// firmware, date), and a title and user description filling the rest of the width. Below
        /// come two label/value columns of radio settings, a table of the eight outputs and a Notes
        /// heading. The finished document goes to SaveAndViewReport, and this method returns that
        /// call's result.
        /// </summary>
        public override int GenerateDocumentation()
        {
            int FONT_HEIGHT = 18;

            string serial = label_radioSerialNumber.Text == "--" ? "--" : label_radioSerialNumber.Text;
            // Firmware prints as "--" whenever the serial label reads "--", whatever the firmware
            // label holds.
            string version = label_radioSerialNumber.Text == "--" ? "--" : label_radioFirmware.Text;

            // Create a document to draw on.
            C1PdfDocument doc = new C1PdfDocument();

            // Get PageRectangle (property of C1PdfDocument). Shrink it by half an inch.
            RectangleF rc = doc.PageRectangle;
            // Each edge moves in 36 points, so the width and the height each lose 72 points in
            // total.
            rc.Inflate(-36, -36);
            // RectangleF is a struct, so rcFill and every rectangle later copied from it are
            // independent values; moving one never moves rc.
            RectangleF rcFill = rc;

            // Format strings.
            System.Drawing.Font fontBoldC = new Font("Arial", 10, FontStyle.Bold);
            System.Drawing.Font fontBoldUL = new Font("Arial", 10, FontStyle.Bold | FontStyle.Underline);
            System.Drawing.Font fontContent = new Font("Arial", 10);
            System.Drawing.Font fontHeader = new Font("Arial", 14, FontStyle.Bold);
            System.Drawing.Font fontDateTime = new Font("Arial", 12, FontStyle.Italic);
            System.Drawing.Font fontSerial = new Font("Arial", 14);
            System.Drawing.Font fontSerialContent = new Font("Arial", 12);
            System.Drawing.Font fontSerialC = new Font("Arial", 10, FontStyle.Italic);
            System.Drawing.Font fontTitle = new Font("Arial", FONT_HEIGHT, FontStyle.Bold);
            System.Drawing.Pen DrawPen = new System.Drawing.Pen(Brushes.Black, 1);

            // Background color
            doc.FillRectangle(Brushes.LightGray, rcFill);

            // Draw the image
            RectangleF rcIm = new RectangleF(rc.Right - 69.24f, rc.Top, 69.24f, 72f);
            // The image box is 69.24 by 72 points and sits flush against the top-right corner of
            // the margin rectangle; its height sets the height of the whole header band.
            doc.DrawImage(pictureBox1.Image, rcIm, rcIm);
            // Horizontal rule under the header band, then a vertical rule on the image's left
            // edge.
            doc.DrawLine(DrawPen, rc.Left, rc.Top + rcIm.Height, rc.Right, rc.Top + rcIm.Height);
            doc.DrawLine(DrawPen, rcIm.X, rc.Top, rcIm.X, rc.Top + rcIm.Height);
            doc.DrawRectangle(DrawPen, rc);
            // The three boxes are each 150 wide and one third of the 72-point header tall, which
            // is 24 points each. Their tops sit at rc.Top, +24 and +48, directly left of the
            // image.
            doc.DrawRectangle(DrawPen, rcFill.Right - rcIm.Width - 150, rcFill.Top, 150, rcIm.Height / 3); // Serial number
            doc.DrawRectangle(DrawPen, rcFill.Right - rcIm.Width - 150, rcFill.Top + (rcIm.Height / 3), 150, rcIm.Height / 3); // Firmware Version
            doc.DrawRectangle(DrawPen, rcFill.Right - rcIm.Width - 150, rcFill.Top + 2 * (rcIm.Height / 3), 150, rcIm.Height / 3); // Config Date

            string s;
            RectangleF rcS = rcFill;

            // Title
            s = "Norlavik DIO Radio Configuration";
            // Centres the title within the width left over after the image and the boxes. Example:
            // with a 540-wide area and a 300-wide title, the free space is 540 - 69.24 - 150 - 300
            // = 20.76, so the title starts 10.38 points in.
            rcS.X = rcFill.X + ((rcFill.Width - rcIm.Width - 150) - doc.MeasureString(s, fontTitle).Width) / 2;
            rcS.Y += 0;
            doc.DrawString(s, fontTitle, (Brushes.Black), rcS);
            // Rule one box-height (24 points) below the top, separating the title from the
            // description area beneath it; it stops at the left edge of the boxes.
            doc.DrawLine(DrawPen, rc.Left, rc.Top + rcIm.Height / 3, rcIm.Left - 150, rc.Top + rcIm.Height / 3);

            // Serial Numb
            RectangleF rcSer = rcFill;
            // rcSer takes the geometry of the top box (serial number), and the firmware and date
            // rows below are placed as offsets of it.
            rcSer = rcFill;
            rcSer.Y = rc.Top;
            rcSer.X = rc.Right - rcIm.Width - 150;
            rcSer.Width = 150;
            rcSer.Height = rcIm.Height / 3;
            rcS = rcSer;

            // Serial num content
            s = "Serial Number:";
            rcS = rcSer;
            rcS.X += 2;
            // Centres the label vertically in the 24-point box using its own font's measured
            // height; the value is centred separately with its larger font.
            rcS.Y += (rcSer.Height - doc.MeasureString(s, fontSerialC).Height) / 2;
            doc.DrawString(s, fontSerialC, (Brushes.Black), rcS);
            rcS.X += doc.MeasureString(s, fontSerialC).Width;
            s = label_radioSerialNumber.Text;
            // The value starts 6 points after the end of the label.
            rcS.X += 6;
            rcS.Y = rcSer.Y + (rcSer.Height - doc.MeasureString(s, fontSerialContent).Height) / 2;
            doc.DrawString(s, fontSerialContent, (Brushes.Black), rcS);

            // Firmware Ver
            float rightJustify = rcS.X - 6;
            // rightJustify equals the right edge of "Serial Number:". Each later label is placed
            // at that edge minus its own width, so all three labels end at the same x and all
            // three values line up.
            s = "Firmware:";
            rcS = rcSer;
            rcS.X = rightJustify;
            rcS.X = rcS.X - doc.MeasureString(s, fontSerialC).Width;
            // Adds one box height to reach the firmware box, then centres within it.
            rcS.Y = rcSer.Y + rcSer.Height + ((rcSer.Height - doc.MeasureString(s, fontSerialC).Height) / 2);
            doc.DrawString(s, fontSerialC, (Brushes.Black), rcS);
            rcS.X += doc.MeasureString(s, fontSerialC).Width;
            s = version;
            rcS.X += 6;
            rcS.Y = rcSer.Y + rcSer.Height + ((rcSer.Height - doc.MeasureString(s, fontSerialContent).Height) / 2);
            doc.DrawString(s, fontSerialContent, (Brushes.Black), rcS);

            // Config Date
            s = "Config Date:";
            rcS = rcSer;
            rcS.X = rightJustify;
            rcS.X = rcS.X - doc.MeasureString(s, fontSerialC).Width;
            // Two box heights down reaches the date box.
            rcS.Y = rcSer.Y + 2 * rcSer.Height + ((rcSer.Height - doc.MeasureString(s, fontSerialC).Height) / 2);
            doc.DrawString(s, fontSerialC, (Brushes.Black), rcS);
            rcS.X += doc.MeasureString(s, fontSerialC).Width;
            DateTime time = DateTime.Now;              // Use current time
            // The "d" format gives the short date pattern of the current culture, so the printed
            // date's layout depends on the machine's regional settings.
            s = time.ToString("d");
            rcS.X += 6;
            rcS.Y = rcSer.Y + 2 * rcSer.Height + ((rcSer.Height - doc.MeasureString(s, fontSerialContent).Height) / 2);
            doc.DrawString(s, fontSerialContent, (Brushes.Black), rcS);

            // User description
            rcS = rc;
            // The description area lies below the title rule: 48 points tall (two thirds of 72),
            // as wide as the space left of the boxes, and inset 6 points on every side. Text
            // longer than that area is not given more room.
            rcS.Y += rcIm.Height / 3;
            rcS.Width = rcS.Width - rcIm.Width - 150;
            rcS.Height = 2 * rcIm.Height / 3;
            rcS.Inflate(-6, -6);
            s = textBox_userDescription.Text;
            doc.DrawString(s, fontContent, (Brushes.Black), rcS);

            rcS = rc;
            // The labels are spaced with blank lines, matching the "\n\n" spacing in the value
            // string, so each label sits on the same baseline as its value.
            s = "Operation Mode:\n\nUnit / Modbus ID:\n\nFrequency Key:\n\nNetwork ID:";
            rcS.Y = rcFill.Top + rcIm.Height + 18;                 // Hard Coded because of Bond Paper printer's *special* area
            rcS.Width = 144;
            // Labels are right-aligned inside a 144-wide column, so they end where the value
            // column begins, at 144 from the left edge.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Far;
            doc.DrawString(s, fontBoldC, (Brushes.Black), rcS, sf);
            // Copies the current screen values into _configValues, so the report shows unsaved
            // edits rather than the last loaded values.
            updateConfigFromGui();
            // The network ID joins two bytes as high * 256 + low; the defaults 2 and 3 print as
            // 515.
            s = operationModeHelper((byte)_configValues[OPERATION_MODE]) + "\n\n"
                   + _configValues[UNIT_ID] + "\n\n"
				   + _configValues[FREQUENCY_KEY] + "\n\n"
				   + ((byte)_configValues[NETWORK_ID_HIGH] * 256 + (byte)_configValues[NETWORK_ID_LOW]);
            sf.Alignment = StringAlignment.Near;
            rcS = rc;
            rcS.X = rcFill.Left + 144;
            rcS.Y = rcFill.Top + rcIm.Height + 18;
            doc.DrawString(s, fontContent, (Brushes.Black), rcS, sf);

            s = "Slave/Repeater Mode:\n\nLow Latency Mode:\n\nLow Power Mode:\n\nRF Performance Mode:\n\nDiagnostics Stream:";
            sf.Alignment = StringAlignment.Far;
            rcS = rc;
            // The second label/value pair starts 250 points in: labels fill 250 to 394,
            // right-aligned, and values start at 394.
            rcS.X = rcFill.Left + 250;
            rcS.Width = 144;
            rcS.Y = rcFill.Top + rcIm.Height + 18;
			doc.DrawString(s, fontBoldC, (Brushes.Black), rcS, sf);
            // A flag prints "Enabled" only when its byte is exactly 1; 0, 2 or any other value
            // prints "Disabled".
            s =  ((byte)_configValues[SLAVE_REPEATER_MODE] == 1 ?  "Enabled" : "Disabled") + "\n\n"
                  + ((byte)_configValues[LOW_LATENCY_MODE] == 1 ? "Enabled" : "Disabled") + "\n\n"
                  + ((byte)_configValues[LOW_CURRENT_MODE] == 1 ? "Enabled" : "Disabled") + "\n\n"
                  + ((byte)_configValues[RF_PERFORMANCE_MODE] == 1 ? "Enabled" : "Disabled") + "\n\n"
                  + ((byte)_configValues[DIAGNOSTICS_MODE] == 1 ? "Enabled" : "Disabled");
            sf.Alignment = StringAlignment.Near;
            rcS = rc;
            rcS.X = rcFill.Left + 250 + 144;
            rcS.Width = 144;
            rcS.Y = rcFill.Top + rcIm.Height + 18;
            doc.DrawString(s, fontContent, (Brushes.Black), rcS, sf);

            // Line
            doc.DrawLine(DrawPen, rc.Left, rcS.Y + doc.MeasureString(s, fontContent).Height + 18, rc.Right, rcS.Y + doc.MeasureString(s, fontContent).Height + 18);
            rcS.Y += doc.MeasureString(s, fontContent).Height + 18 + 6;
            rcS.X = rcFill.Left + 12;
            rcS.Width = rcFill.Width;

            // Outputs
            s = "Outputs:";
            doc.DrawString(s, fontDateTime, (Brushes.Black), rcS);
            rcS.Y += doc.MeasureString(s, fontHeader).Height + 24;
            rcS.X = rc.Left + 24;
            // The two heading lines form two-row column titles: the tab-spaced first row sits
            // above the space-padded, underlined second row (for example "Failsafe" above "Timeout
            // (ms)").
            s = "\tOutput\t\tRemote\t\tRemote\t\t\tFailsafe\t\t\t Failsafe\t\t\tTurn Off";
            doc.DrawString(s, fontBoldC, (Brushes.Black), rcS);
            rcS.Y += doc.MeasureString(s, fontBoldC).Height + 2;
            rcS.X = rc.Left + 24;
            s = "        #                  ID             Input #        Timeout (ms)           Mode             Delay (ms)   ";
            doc.DrawString(s, fontBoldUL, (Brushes.Black), rcS);
            // Data rows are indented a further 24 points past the headings.
            rcS.X += 24;

            int i = 0;
            // Each output's registers are found by adding (i - 1) * 5 to the output-1 constant, so
            // the constants must be spaced five apart. For output 3 the remote ID is read at
            // OUTPUT_REMOTE_ID_1 + 10. The failsafe byte is scaled by 100 to milliseconds, so the
            // default of 100 prints as 10000.
            for (i = 1; i < 9; i++)
            {

                s = i +
                "\t\t\t\t " + (byte)_configValues[OUTPUT_REMOTE_ID_1 + ((i - 1) * 5)] +
                "\t\t\t\t\t" + (byte)_configValues[OUTPUT_REMOTE_INPUT_1 + ((i - 1) * 5)] +
                "\t\t\t\t\t" + (byte)_configValues[OUTPUT_FAILSAFE_TIME_1 + ((i - 1) * 5)] * 100 +
                "\t\t\t\t " + failsafeStateHelper((byte)_configValues[OUTPUT_FAILSAFE_STATE_1 + ((i - 1) * 5)]) +
                "\t\t\t\t" + convertOutputDelayBytes((byte)_configValues[OUTPUT1_DELAY_TIME0 + ((i - 1) * 5)], (byte)_configValues[OUTPUT1_DELAY_TIME1 + ((i - 1) * 5)], (byte)_configValues[OUTPUT1_DELAY_TIME2 + ((i - 1) * 5)], (byte)_configValues[OUTPUT1_DELAY_TIME3 + ((i - 1) * 5)]);
                // The cursor moves down before each draw, so the first row starts one row height
                // plus 6 points below the underlined heading.
                rcS.Y += doc.MeasureString(s, fontContent).Height + 6;
                doc.DrawString(s, fontContent, (Brushes.Black), rcS);
            }

            // Line
            doc.DrawLine(DrawPen, rc.Left, rcS.Y + doc.MeasureString(s, fontContent).Height + 48, rc.Right, rcS.Y + doc.MeasureString(s, fontContent).Height + 48);
            rcS.Y += doc.MeasureString(s, fontContent).Height + 48 + 12;
            rcS.X = rcFill.Left + 12;
            rcS.Width = rcFill.Width;

            // NOTES HEADER
            s = "Notes:";
            doc.DrawString(s, fontDateTime, (Brushes.Black), rcS);

            // An unread serial turns the file name into NorlavikDIOConfig-Unknown.pdf.
            if (serial == "--")
                serial = "Unknown";

            string fileName = "NorlavikDIOConfig-" + serial + ".pdf";
            return Norlavik.Utilities.SaveAndViewReport(fileName, doc);
        }

        // No template for DIO, display appropriate message and return
        public override int ApplyTemplate(XmlDocument doc)
        {
            // Always rejects the document and returns 0, the same value ApplyUserConfig returns on
            // success.
            MsgBox.Show(this, "Templates not supported for this radio type.", "Template not Valid", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return 0;
        }

        /// <summary>
        /// Accepts only a valid DIO user configuration and returns 0; anything else shows a warning
        /// and returns 1, leaving _configValues and the screen unchanged.
        /// </summary>
        public override int ApplyUserConfig(XmlDocument doc)
        {
            // Reset before validation, so even a rejected import discards new values left from an
            // earlier import and keeps GetUserConfig from writing them.
            _tempNewConfigValues = new System.Collections.SortedList();
            RadioXmlConfiguration config = new RadioXmlConfiguration(doc);

            if (config.Valid && config.RadioType == RadioXmlConfiguration.RadioXmlConfigurationRadioType.DIO && config.ConfigType == RadioXmlConfiguration.RadioXmlConfigurationConfigType.USERCONFIG)
            {
                label_radioSerialNumber.Text = config.SerialNumber;
                label_radioFirmware.Text = config.firmwareVersion;
                // A missing description keeps whatever text the box already holds.
                if (config.UserDescription != null)
                    textBox_userDescription.Text = config.UserDescription;

                _saveNewValues = config.SaveNewValues;
                _forceSerialNumMatch = config.ForceSerialNumMatch;
                // Used only for an 8-character serial: Remove(3, 1) drops the fourth character,
                // and the remaining seven are parsed. For example "123-4567" becomes 1234567. If
                // any of those seven is not a digit, Convert.ToInt32 throws a FormatException. For
                // other lengths _matchSerialNum keeps its earlier value.
                if (_forceSerialNumMatch && config.SerialNumber.Length == 8)
                {
                    _matchSerialNum = System.Convert.ToInt32(config.SerialNumber.Remove(3, 1));
                }

                ConfigValue[] configValues = config.ConfigValues;
                // Merging into a clone means _configValues is replaced only after the whole loop
                // finishes. Known addresses are overwritten, and a repeated known address keeps
                // its last value. Unknown addresses are kept only when AllowNew is set; otherwise
                // they are dropped. A repeated unknown address makes SortedList.Add throw an
                // ArgumentException.
                _tempConfigValues = (System.Collections.SortedList)_configValues.Clone();
                for (int i = 0; i < configValues.Length; i++)
                {
                    if (_tempConfigValues.ContainsKey(configValues[i].Address))
                        _tempConfigValues[configValues[i].Address] = configValues[i].Value;
                    else if (config.AllowNew)
                        _tempNewConfigValues.Add(configValues[i].Address, configValues[i].Value);
                }
                // Cloning again leaves _configValues and _tempConfigValues as separate lists.
                _configValues = (System.Collections.SortedList)_tempConfigValues.Clone();

                updateGuiFromConfig();
                makeClean();
            }
            else
            {
                MsgBox.Show(this, "This user configuration appears to be invalid.\n\nA blank, default configuration will be created instead.", "User Configuration not valid", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Writes the screen's current values into a new user-configuration XML document, tagged
        /// with the radio type and the serial and firmware labels. SortedList indexes entries in
        /// ascending key order, so values are added in address order. Each key must be an int and
        /// each value a byte, or the casts throw.
        /// </summary>
        public override XmlDocument GetUserConfig()
        {
            updateConfigFromGui();

            RadioXmlConfiguration config = new RadioXmlConfiguration(RadioXmlConfiguration.RadioXmlConfigurationConfigType.USERCONFIG, (RadioXmlConfiguration.RadioXmlConfigurationRadioType)Type, label_radioSerialNumber.Text, label_radioFirmware.Text);

            for (int i = 0; i < _configValues.Count; i++)
                config.AddConfigValue((int)_configValues.GetKey(i), (byte)_configValues.GetByIndex(i));

            //If user wants to keep the new values. The new values are defined by the user configuration.
            if (_saveNewValues && _tempNewConfigValues != null)
            {
                // Added only when the last accepted import asked to keep new values; they follow
                // the known registers and pass an empty string as the third argument.
                for (int i = 0; i < _tempNewConfigValues.Count; i++)
                    config.AddConfigValue((int)_tempNewConfigValues.GetKey(i), (byte)_tempNewConfigValues.GetByIndex(i), "");
            }

            config.UserDescription = textBox_userDescription.Text;

            return config.XmlDocument;
        }

        private void clearKeyFlags()
        {}

        /// <summary>
        /// Replaces _configValues with a fresh list of factory values and discards any edits.
        /// SortedList.Add throws if two address constants share a value, so every constant listed
        /// here must be distinct.
        /// </summary>
        private void loadDefaults()
        {
            _configValues = new System.Collections.SortedList();

            // _lastUnitID is kept equal to the default unit ID of 1.
            _configValues.Add(UNIT_ID, (byte)1); _lastUnitID = 1;
            _configValues.Add(NETWORK_ID_HIGH, (byte)2);
            _configValues.Add(NETWORK_ID_LOW, (byte)3);
            _configValues.Add(FREQUENCY_KEY, (byte)6);
            _configValues.Add(LOW_CURRENT_MODE, (byte)0);
            _configValues.Add(LOW_LATENCY_MODE, (byte)0);
            _configValues.Add(SLAVE_REPEATER_MODE, (byte)0);
            _configValues.Add(RF_PERFORMANCE_MODE, (byte)0);

            _configValues.Add(INPUTS_ENABLED, (byte)1);
            _configValues.Add(OUTPUTS_ENABLED, (byte)1);

            // Each output gets five entries. By default output i listens to remote input i on
            // remote ID 0, with a failsafe time of 100 (10000 ms in the report) and failsafe state
            // 0.
            _configValues.Add(OUTPUT_ENABLED_1, (byte)1);
            _configValues.Add(OUTPUT_REMOTE_ID_1, (byte)0);
            _configValues.Add(OUTPUT_REMOTE_INPUT_1, (byte)1);
            _configValues.Add(OUTPUT_FAILSAFE_TIME_1, (byte)100);
            _configValues.Add(OUTPUT_FAILSAFE_STATE_1, (byte)0);

            _configValues.Add(OUTPUT_ENABLED_2, (byte)1);
            _configValues.Add(OUTPUT_REMOTE_ID_2, (byte)0);
            _configValues.Add(OUTPUT_REMOTE_INPUT_2, (byte)2);
            _configValues.Add(OUTPUT_FAILSAFE_TIME_2, (byte)100);
            _configValues.Add(OUTPUT_FAILSAFE_STATE_2, (byte)0);

            _configValues.Add(OUTPUT_ENABLED_3, (byte)1);
            _configValues.Add(OUTPUT_REMOTE_ID_3, (byte)0);
            _configValues.Add(OUTPUT_REMOTE_INPUT_3, (byte)3);
            _configValues.Add(OUTPUT_FAILSAFE_TIME_3, (byte)100);
            _configValues.Add(OUTPUT_FAILSAFE_STATE_3, (byte)0);

            _configValues.Add(OUTPUT_ENABLED_4, (byte)1);
            _configValues.Add(OUTPUT_REMOTE_ID_4, (byte)0);
            _configValues.Add(OUTPUT_REMOTE_INPUT_4, (byte)4);
            _configValues.Add(OUTPUT_FAILSAFE_TIME_4, (byte)100);
            _configValues.Add(OUTPUT_FAILSAFE_STATE_4, (byte)0);

            _configValues.Add(OUTPUT_ENABLED_5, (byte)1);
            _configValues.Add(OUTPUT_REMOTE_ID_5, (byte)0);
            _configValues.Add(OUTPUT_REMOTE_INPUT_5, (byte)5);
            _configValues.Add(OUTPUT_FAILSAFE_TIME_5, (byte)100);
            _configValues.Add(OUTPUT_FAILSAFE_STATE_5, (byte)0);

            _configValues.Add(OUTPUT_ENABLED_6, (byte)1);
            _configValues.Add(OUTPUT_REMOTE_ID_6, (byte)0);
            _configValues.Add(OUTPUT_REMOTE_INPUT_6, (byte)6);
            _configValues.Add(OUTPUT_FAILSAFE_TIME_6, (byte)100);
            _configValues.Add(OUTPUT_FAILSAFE_STATE_6, (byte)0);

            _configValues.Add(OUTPUT_ENABLED_7, (byte)1);
            _configValues.Add(OUTPUT_REMOTE_ID_7, (byte)0);
            _configValues.Add(OUTPUT_REMOTE_INPUT_7, (byte)7);
            _configValues.Add(OUTPUT_FAILSAFE_TIME_7, (byte)100);
            _configValues.Add(OUTPUT_FAILSAFE_STATE_7, (byte)0);

            _configValues.Add(OUTPUT_ENABLED_8, (byte)1);
            _configValues.Add(OUTPUT_REMOTE_ID_8, (byte)0);
            _configValues.Add(OUTPUT_REMOTE_INPUT_8, (byte)8);
            _configValues.Add(OUTPUT_FAILSAFE_TIME_8, (byte)100);
            _configValues.Add(OUTPUT_FAILSAFE_STATE_8, (byte)0);

            _configValues.Add(DIAGNOSTICS_MODE, (byte)0);
            _configValues.Add(OPERATION_MODE, (byte)0);
            _configValues.Add(RF_POWER, (byte)10);
            _configValues.Add(RF_HOP_TABLE, (byte)0);
            _configValues.Add(RESERVED_4, (byte)0);
            _configValues.Add(RESERVED_5, (byte)0);
            _configValues.Add(RESERVED_6, (byte)0);
            _configValues.Add(RESERVED_7, (byte)0);
            _configValues.Add(RESERVED_8, (byte)0);
            _configValues.Add(RESERVED_9, (byte)0);
            _configValues.Add(RESERVED_10, (byte)0);
            _configValues.Add(RESERVED_11, (byte)0);
            _configValues.Add(RESERVED_12, (byte)0);
            _configValues.Add(RESERVED_13, (byte)0);
            // Each output's delay block is four time bytes followed by a mode byte.
            // GenerateDocumentation reads output i's four time bytes by adding (i - 1) * 5 to the
            // OUTPUT1_DELAY_TIME0 to TIME3 constants.
            _configValues.Add(OUTPUT1_DELAY_TIME0, (byte)0);
            _configValues.Add(OUTPUT1_DELAY_TIME1, (byte)0);
            _configValues.Add(OUTPUT1_DELAY_TIME2, (byte)0);
            _configValues.Add(OUTPUT1_DELAY_TIME3, (byte)0);
            _configValues.Add(OUTPUT1_DELAY_MODE, (byte)0);
            _configValues.Add(OUTPUT2_DELAY_TIME0, (byte)0);
            _configValues.Add(OUTPUT2_DELAY_TIME1, (byte)0);
            _configValues.Add(OUTPUT2_DELAY_TIME2, (byte)0);
            _configValues.Add(OUTPUT2_DELAY_TIME3, (byte)0);
            _configValues.Add(OUTPUT2_DELAY_MODE, (byte)0);
            _configValues.Add(OUTPUT3_DELAY_TIME0, (byte)0);
            _configValues.Add(OUTPUT3_DELAY_TIME1, (byte)0);
            _configValues.Add(OUTPUT3_DELAY_TIME2, (byte)0);
            _configValues.Add(OUTPUT3_DELAY_TIME3, (byte)0);
            _configValues.Add(OUTPUT3_DELAY_MODE, (byte)0);
            _configValues.Add(OUTPUT4_DELAY_TIME0, (byte)0);
            _configValues.Add(OUTPUT4_DELAY_TIME1, (byte)0);
            _configValues.Add(OUTPUT4_DELAY_TIME2, (byte)0);
            _configValues.Add(OUTPUT4_DELAY_TIME3, (byte)0);
            _configValues.Add(OUTPUT4_DELAY_MODE, (byte)0);
            _configValues.Add(OUTPUT5_DELAY_TIME0, (byte)0);
            _configValues.Add(OUTPUT5_DELAY_TIME1, (byte)0);
            _configValues.Add(OUTPUT5_DELAY_TIME2, (byte)0);
            _configValues.Add(OUTPUT5_DELAY_TIME3, (byte)0);
            _configValues.Add(OUTPUT5_DELAY_MODE, (byte)0);
            _configValues.Add(OUTPUT6_DELAY_TIME0, (byte)0);
            _configValues.Add(OUTPUT6_DELAY_TIME1, (byte)0);
            _configValues.Add(OUTPUT6_DELAY_TIME2, (byte)0);
            _configValues.Add(OUTPUT6_DELAY_TIME3, (byte)0);
            _configValues.Add(OUTPUT6_DELAY_MODE, (byte)0);
            _configValues.Add(OUTPUT7_DELAY_TIME0, (byte)0);
            _configValues.Add(OUTPUT7_DELAY_TIME1, (byte)0);
            _configValues.Add(OUTPUT7_DELAY_TIME2, (byte)0);
            _configValues.Add(OUTPUT7_DELAY_TIME3, (byte)0);
            _configValues.Add(OUTPUT7_DELAY_MODE, (byte)0);
            _configValues.Add(OUTPUT8_DELAY_TIME0, (byte)0);
            _configValues.Add(OUTPUT8_DELAY_TIME1, (byte)0);
            _configValues.Add(OUTPUT8_DELAY_TIME2, (byte)0);
            _configValues.Add(OUTPUT8_DELAY_TIME3, (byte)0);
            _configValues.Add(OUTPUT8_DELAY_MODE, (byte)0);
        }
    }
}
