/*
 * Reads and writes the radio's configuration over a serial port, and resets the on-screen
 * configuration to defaults. Reading and writing both start the same way. After the user confirms,
 * the code purges the port, sends a ping packet and reads a reply frame: STX, 96, 159, a command
 * byte, a length byte, then that many more bytes ending in an XOR checksum. From that reply it
 * takes the serial number and firmware. Reading then asks for the configuration, checks the reply
 * the same way, copies the payload over defaults in the shared _configValues list and redraws the
 * GUI. Writing instead pulls the GUI into _configValues, merges in _tempNewConfigValues, sends a
 * set-config packet and checks the status byte of the reply. Both return 0 on success and 1 on
 * cancel or failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CodeProject.Dialog;
using Infragistics.Win.UltraWinTabControl;
using SerialNET;
using System.Drawing.Printing;
using NorlavikCommon;
using C1.C1Pdf;



namespace SolriLio
{
    #region M/O, Aux 5A/B
    public partial class DIO : RadioConfigControl
    {

        /// <summary>
        /// Runs two request/reply exchanges in order: ping first to check the radio type and show
        /// serial and firmware, then get-config. A failure in either exchange stops the method
        /// before any configuration value changes.
        /// </summary>
        public override int ReadConfigFromRadio(SerialNET.Port port)
        {
            string txt;
            StringBuilder infoBuilder = new StringBuilder();

            // The progress form is built before the confirmation dialog but is only shown if the
            // user continues.
            ProgressStatusForm psf = new ProgressStatusForm(this.FindForm());

            bool confirm = true;
            ReadConfirmDialog frcd = new ReadConfirmDialog("NOTE: This will overwrite the current on-screen configuration.", "Confirm DIO radio powered on, connect(ed) to COM" + port.ComPort, "Click CONTINUE to read radio config.");
            frcd.ShowDialog();
            // A cancelled dialog skips everything and falls through to the final return of 1.
            confirm = !frcd.Canceled;
            frcd.Dispose();
            frcd = null;
            // Repaints the control so the area under the closed dialog is redrawn before the
            // serial work starts.
            Refresh();
            if (confirm)
            {
                psf.Text = "Read Config Status";
                psf.StatusText = "Confirming Radio Type...please wait.";
                // Covers the first advance plus the five header reads; the data reads that follow
                // keep advancing past this maximum.
                psf.ProgressBarMax = 7;
                psf.Show();
                psf.Refresh();
                psf.AdvanceProgress();

                // Purging discards stale input, so the first bytes read belong to the ping reply.
                port.Purge();
                port.Write(Port.ByteArrayToString(buildPingPacket()));
                // Five reads collect frame bytes 0 to 4; byte 4 gives the number of bytes still to
                // come.
                for (int i = 0; i < 5; i++)
                {
                    txt = port.Read(1, 1000);
                    psf.AdvanceProgress();
                    // A null read means no byte arrived within the 1000 ms timeout.
                    if (txt == null)
                    {                        //failure to verify radio type
                        psf.Dispose();
                        psf = null;
                        MsgBox.Show(this, "Error Verifying Radio Type.  Please confirm\n\rcorrect type radio attached.", "Error Reading Radio Type", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return 1;
                    }
                    else
                    {
                        infoBuilder.Append(txt); //hardware info
                    }
                }
                txt = infoBuilder.ToString();
                byte[] radioinfo = SerialNET.Port.StringToByteArray(txt);

                infoBuilder = new StringBuilder();
                // A ping reply is recognised by STX, 96, 159 and command 1 in bytes 0 to 3.
                if ((radioinfo[0] == (byte)Port.CtrlEnum.STX) &&
                                           (radioinfo[1] == 96) &&
                                           (radioinfo[2] == 159) &&
                                           (radioinfo[3] == 1))
                {

                    // Reads exactly the count given in header byte 4; the last of these bytes is
                    // the checksum.
                    for (int i = 0; i < radioinfo[4]; i++) //data
                    {
                        txt = port.Read(1, 1000);
                        psf.AdvanceProgress();
                        if (txt == null)
                        {
                            psf.Dispose();
                            psf = null;
                            return 1;
                        }
                        else
                        {
                            infoBuilder.Append(txt);
                        }
                    }
                    txt = infoBuilder.ToString();
                    byte[] info = SerialNET.Port.StringToByteArray(txt);
                    // Header and payload are joined so every index below matches the byte's
                    // position in the whole frame.
                    byte[] packet = new byte[info.Length + radioinfo.Length];

                    radioinfo.CopyTo(packet, 0);
                    info.CopyTo(packet, radioinfo.Length);
                    // XORs from byte 1 up to, but not including, the last byte, so STX and the
                    // checksum byte are left out. For the frame STX 96 159 1 1, the trailing byte
                    // must be 96^159^1^1 = 255.
                    byte checksum = 0;
                    for (int i = 1; i < packet.Length - 1; i++)
                    {
                        checksum ^= packet[i];
                    }
                    if (checksum == packet[packet.Length - 1])
                    {
                        // Bytes 5 to 7 form a big-endian 24-bit serial. For example, 1, 226, 64
                        // gives 65536 + 57856 + 64 = 123456.
                        int serial = (packet[5] * 256 * 256) + (packet[6] * 256) + packet[7];
                        // Bytes 8 and 9 form a big-endian 16-bit firmware number. For example, 35,
                        // 140 gives 8960 + 140 = 9100.
                        int firmware = ((packet[8] * 256) + packet[9]);
                        // The build code comes from byte 11; byte 10 is not used here.
                        int bcode = packet[11];

                        // Puts a hyphen after the third digit, so 123456 is shown as "123-456".
                        label_radioSerialNumber.Text = serial.ToString().Insert(3, "-");
                        // A firmware of 9100 with build code 12 is shown as "9100b12".
                        label_radioFirmware.Text = firmware.ToString() + "b" + bcode.ToString();
                        Refresh();
                    }
                    else
                    {
                        psf.Dispose();
                        psf = null;
                        MsgBox.Show(this, "Error Verifying Radio Type.  Please confirm\n\rcorrect type radio attached.", "Error Reading Radio Type", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return 1;
                    }
                }
                else//unexpected response
                {
                    psf.Dispose();
                    psf = null;
                    // Header bytes that do not match a ping reply are reported as a mismatch
                    // between the attached radio and the selected radio type.
                    MsgBox.Show(this, "Please confirm radio and selected type matches.", "Error Reading Radio Type", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 1;
                }
                //done checking for correct radio type, attempt to read config from radio                
                psf.ResetProgress();
                // The second exchange reuses the same progress form, starting again from zero.
                psf.StatusText = "Reading DIO Configuration....Please Wait";
                psf.Refresh();
                // Progress advances once per byte received.
                psf.ProgressBarMax = 60;
                psf.AdvanceProgress();

                // Purged again so leftover ping bytes cannot be taken as the start of the config
                // reply.
                port.Purge();
                port.Write(Port.ByteArrayToString(buildGetConfigPacket()));
                infoBuilder = new StringBuilder();
                // Same five-byte header read as for the ping; the letters A to E1 in the error
                // texts tell the failure points apart.
                for (int i = 0; i < 5; i++)
                {
                    txt = port.Read(1, 1000);
                    psf.AdvanceProgress();
                    if (txt == null)
                    {
                        psf.Dispose();
                        psf = null;
                        MsgBox.Show(this, "Failed reading DIO Radio Config.  Try Again.\n\r\n\rA", "Error Reading Config", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return 1;
                    }
                    else
                    {
                        infoBuilder.Append(txt); //hardware info
                    }
                }
                //verify hardware info is ok (packet length, command)
                txt = infoBuilder.ToString();
                byte[] returnHeader = SerialNET.Port.StringToByteArray(txt);

                infoBuilder = new StringBuilder();
                // Command byte 3 must be 16 for a config reply. The ping reply instead expects 1.
                if ((returnHeader[0] == (byte)Port.CtrlEnum.STX) &&
                    (returnHeader[1] == 96) &&
                    (returnHeader[2] == 159) &&
                    (returnHeader[3] == 16))
                {


                    // Payload length again comes from header byte 4; each byte has its own 1000 ms
                    // timeout.
                    for (int i = 0; i < returnHeader[4]; i++) //data
                    {
                        txt = port.Read(1, 1000);
                        psf.AdvanceProgress();
                        if (txt == null)
                        {
                            psf.Dispose();
                            psf = null;
                            MsgBox.Show(this, "Failed reading DIO Radio Config.  Try Again.\n\r\n\rB", "Error Reading Config", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return 1;
                        }
                        else
                        {
                            infoBuilder.Append(txt);
                        }
                    }
                    // verify the packet for legality (checksum)
                    txt = infoBuilder.ToString();
                    // config holds only the bytes after the five-byte header, so config[k] is
                    // frame byte k+5, and its last element is the checksum.
                    byte[] config = SerialNET.Port.StringToByteArray(txt);
                    byte[] packet = new byte[config.Length + returnHeader.Length]; //setup buffer to contain entire packet

                    returnHeader.CopyTo(packet, 0);
                    config.CopyTo(packet, returnHeader.Length);
                    byte checksum = 0;
                    for (int i = 1; i < packet.Length - 1; i++)
                    {
                        checksum ^= packet[i];
                    }
                    if (checksum == packet[packet.Length - 1])
                    {

                        // Defaults are loaded first, so any key the reply does not carry, such as
                        // the delay fields in a short payload, ends up at its default rather than
                        // a value left over from before.
                        loadDefaults();               //load the default values

                        // Any exception while copying, for instance a key constant beyond
                        // config.Length, lands in the catch below instead of escaping to the
                        // caller.
                        try
                        {

                            psf.StatusText = "Successfully read DIO Radio Config.";
                            psf.Refresh();

                            // assign the config we just read
                            _configValues[UNIT_ID] = config[UNIT_ID];
                            // Each constant is used both as an index into the payload array and as
                            // the key under which the byte is stored in _configValues.
                            _configValues[FREQUENCY_KEY] = config[FREQUENCY_KEY];
                            _configValues[NETWORK_ID_HIGH] = config[NETWORK_ID_HIGH];
                            _configValues[NETWORK_ID_LOW] = config[NETWORK_ID_LOW];
                            _configValues[SLAVE_REPEATER_MODE] = config[SLAVE_REPEATER_MODE];
                            _configValues[LOW_CURRENT_MODE] = config[LOW_CURRENT_MODE];
                            _configValues[LOW_LATENCY_MODE] = config[LOW_LATENCY_MODE];
                            _configValues[RF_PERFORMANCE_MODE] = config[RF_PERFORMANCE_MODE];
                            _configValues[OUTPUT_REMOTE_ID_1] = config[OUTPUT_REMOTE_ID_1];
                            _configValues[OUTPUT_REMOTE_INPUT_1] = config[OUTPUT_REMOTE_INPUT_1];
                            _configValues[OUTPUT_FAILSAFE_TIME_1] = config[OUTPUT_FAILSAFE_TIME_1];
                            _configValues[OUTPUT_FAILSAFE_STATE_1] = config[OUTPUT_FAILSAFE_STATE_1];
                            _configValues[OUTPUT_REMOTE_ID_2] = config[OUTPUT_REMOTE_ID_2];
                            _configValues[OUTPUT_REMOTE_INPUT_2] = config[OUTPUT_REMOTE_INPUT_2];
                            _configValues[OUTPUT_FAILSAFE_TIME_2] = config[OUTPUT_FAILSAFE_TIME_2];
                            _configValues[OUTPUT_FAILSAFE_STATE_2] = config[OUTPUT_FAILSAFE_STATE_2];
                            _configValues[OUTPUT_REMOTE_ID_3] = config[OUTPUT_REMOTE_ID_3];
                            _configValues[OUTPUT_REMOTE_INPUT_3] = config[OUTPUT_REMOTE_INPUT_3];
                            _configValues[OUTPUT_FAILSAFE_TIME_3] = config[OUTPUT_FAILSAFE_TIME_3];
                            _configValues[OUTPUT_FAILSAFE_STATE_3] = config[OUTPUT_FAILSAFE_STATE_3];
                            _configValues[OUTPUT_REMOTE_ID_4] = config[OUTPUT_REMOTE_ID_4];
                            _configValues[OUTPUT_REMOTE_INPUT_4] = config[OUTPUT_REMOTE_INPUT_4];
                            _configValues[OUTPUT_FAILSAFE_TIME_4] = config[OUTPUT_FAILSAFE_TIME_4];
                            _configValues[OUTPUT_FAILSAFE_STATE_4] = config[OUTPUT_FAILSAFE_STATE_4];
                            _configValues[OUTPUT_REMOTE_ID_5] = config[OUTPUT_REMOTE_ID_5];
                            _configValues[OUTPUT_REMOTE_INPUT_5] = config[OUTPUT_REMOTE_INPUT_5];
                            _configValues[OUTPUT_FAILSAFE_TIME_5] = config[OUTPUT_FAILSAFE_TIME_5];
                            _configValues[OUTPUT_FAILSAFE_STATE_5] = config[OUTPUT_FAILSAFE_STATE_5];
                            _configValues[OUTPUT_REMOTE_ID_6] = config[OUTPUT_REMOTE_ID_6];
                            _configValues[OUTPUT_REMOTE_INPUT_6] = config[OUTPUT_REMOTE_INPUT_6];
                            _configValues[OUTPUT_FAILSAFE_TIME_6] = config[OUTPUT_FAILSAFE_TIME_6];
                            _configValues[OUTPUT_FAILSAFE_STATE_6] = config[OUTPUT_FAILSAFE_STATE_6];
                            _configValues[OUTPUT_REMOTE_ID_7] = config[OUTPUT_REMOTE_ID_7];
                            _configValues[OUTPUT_REMOTE_INPUT_7] = config[OUTPUT_REMOTE_INPUT_7];
                            _configValues[OUTPUT_FAILSAFE_TIME_7] = config[OUTPUT_FAILSAFE_TIME_7];
                            _configValues[OUTPUT_FAILSAFE_STATE_7] = config[OUTPUT_FAILSAFE_STATE_7];
                            _configValues[OUTPUT_REMOTE_ID_8] = config[OUTPUT_REMOTE_ID_8];
                            _configValues[OUTPUT_REMOTE_INPUT_8] = config[OUTPUT_REMOTE_INPUT_8];
                            _configValues[OUTPUT_FAILSAFE_TIME_8] = config[OUTPUT_FAILSAFE_TIME_8];
                            _configValues[OUTPUT_FAILSAFE_STATE_8] = config[OUTPUT_FAILSAFE_STATE_8];
                            // The diagnostics, operation, RF and reserved bytes are copied as they
                            // stand, so the radio's values round-trip through a later write.
                            _configValues[DIAGNOSTICS_MODE] = config[DIAGNOSTICS_MODE];
                            _configValues[OPERATION_MODE] = config[OPERATION_MODE];
                            _configValues[RF_POWER] = config[RF_POWER];
                            _configValues[RF_HOP_TABLE] = config[RF_HOP_TABLE];
                            _configValues[RESERVED_4] = config[RESERVED_4];
                            _configValues[RESERVED_5] = config[RESERVED_5];
                            _configValues[RESERVED_6] = config[RESERVED_6];
                            _configValues[RESERVED_7] = config[RESERVED_7];
                            _configValues[RESERVED_8] = config[RESERVED_8];
                            _configValues[RESERVED_9] = config[RESERVED_9];
                            _configValues[RESERVED_10] = config[RESERVED_10];
                            _configValues[RESERVED_11] = config[RESERVED_11];
                            _configValues[RESERVED_12] = config[RESERVED_12];
                            _configValues[RESERVED_13] = config[RESERVED_13];

                            // Logs the payload length to the console, which shows whether the
                            // delay fields below were present.
                            Console.WriteLine(">>>>>>Length of packet:" + config.Length);
                            // Only a payload of exactly 117 bytes is read for the per-output delay
                            // fields: four time bytes and a mode byte for each of outputs 1 to 8.
                            // Any other length leaves them at the defaults loaded above.
                            if (config.Length == 117)
                            {
                                _configValues[OUTPUT1_DELAY_TIME0] = config[OUTPUT1_DELAY_TIME0];
                                _configValues[OUTPUT1_DELAY_TIME1] = config[OUTPUT1_DELAY_TIME1];
                                _configValues[OUTPUT1_DELAY_TIME2] = config[OUTPUT1_DELAY_TIME2];
                                _configValues[OUTPUT1_DELAY_TIME3] = config[OUTPUT1_DELAY_TIME3];
                                _configValues[OUTPUT1_DELAY_MODE] = config[OUTPUT1_DELAY_MODE];
                                _configValues[OUTPUT2_DELAY_TIME0] = config[OUTPUT2_DELAY_TIME0];
                                _configValues[OUTPUT2_DELAY_TIME1] = config[OUTPUT2_DELAY_TIME1];
                                _configValues[OUTPUT2_DELAY_TIME2] = config[OUTPUT2_DELAY_TIME2];
                                _configValues[OUTPUT2_DELAY_TIME3] = config[OUTPUT2_DELAY_TIME3];
                                _configValues[OUTPUT2_DELAY_MODE] = config[OUTPUT2_DELAY_MODE];
                                _configValues[OUTPUT3_DELAY_TIME0] = config[OUTPUT3_DELAY_TIME0];
                                _configValues[OUTPUT3_DELAY_TIME1] = config[OUTPUT3_DELAY_TIME1];
                                _configValues[OUTPUT3_DELAY_TIME2] = config[OUTPUT3_DELAY_TIME2];
                                _configValues[OUTPUT3_DELAY_TIME3] = config[OUTPUT3_DELAY_TIME3];
                                _configValues[OUTPUT3_DELAY_MODE] = config[OUTPUT3_DELAY_MODE];
                                _configValues[OUTPUT4_DELAY_TIME0] = config[OUTPUT4_DELAY_TIME0];
                                _configValues[OUTPUT4_DELAY_TIME1] = config[OUTPUT4_DELAY_TIME1];
                                _configValues[OUTPUT4_DELAY_TIME2] = config[OUTPUT4_DELAY_TIME2];
                                _configValues[OUTPUT4_DELAY_TIME3] = config[OUTPUT4_DELAY_TIME3];
                                _configValues[OUTPUT4_DELAY_MODE] = config[OUTPUT4_DELAY_MODE];
                                _configValues[OUTPUT5_DELAY_TIME0] = config[OUTPUT5_DELAY_TIME0];
                                _configValues[OUTPUT5_DELAY_TIME1] = config[OUTPUT5_DELAY_TIME1];
                                _configValues[OUTPUT5_DELAY_TIME2] = config[OUTPUT5_DELAY_TIME2];
                                _configValues[OUTPUT5_DELAY_TIME3] = config[OUTPUT5_DELAY_TIME3];
                                _configValues[OUTPUT5_DELAY_MODE] = config[OUTPUT5_DELAY_MODE];
                                _configValues[OUTPUT6_DELAY_TIME0] = config[OUTPUT6_DELAY_TIME0];
                                _configValues[OUTPUT6_DELAY_TIME1] = config[OUTPUT6_DELAY_TIME1];
                                _configValues[OUTPUT6_DELAY_TIME2] = config[OUTPUT6_DELAY_TIME2];
                                _configValues[OUTPUT6_DELAY_TIME3] = config[OUTPUT6_DELAY_TIME3];
                                _configValues[OUTPUT6_DELAY_MODE] = config[OUTPUT6_DELAY_MODE];
                                _configValues[OUTPUT7_DELAY_TIME0] = config[OUTPUT7_DELAY_TIME0];
                                _configValues[OUTPUT7_DELAY_TIME1] = config[OUTPUT7_DELAY_TIME1];
                                _configValues[OUTPUT7_DELAY_TIME2] = config[OUTPUT7_DELAY_TIME2];
                                _configValues[OUTPUT7_DELAY_TIME3] = config[OUTPUT7_DELAY_TIME3];
                                _configValues[OUTPUT7_DELAY_MODE] = config[OUTPUT7_DELAY_MODE];
                                _configValues[OUTPUT8_DELAY_TIME0] = config[OUTPUT8_DELAY_TIME0];
                                _configValues[OUTPUT8_DELAY_TIME1] = config[OUTPUT8_DELAY_TIME1];
                                _configValues[OUTPUT8_DELAY_TIME2] = config[OUTPUT8_DELAY_TIME2];
                                _configValues[OUTPUT8_DELAY_TIME3] = config[OUTPUT8_DELAY_TIME3];
                                _configValues[OUTPUT8_DELAY_MODE] = config[OUTPUT8_DELAY_MODE];
                            }
                            // Pushes the freshly filled _configValues into the on-screen controls;
                            // it must come after every copy so the GUI shows the radio's values.
                            updateGuiFromConfig();

                            psf.Dispose();
                            psf = null;
                            // makeDirty runs only on this successful read path, just before
                            // returning 0.
                            makeDirty();
                            return (0);
                        } // end try
                        catch (Exception e)
                        {
                            // Reached after loadDefaults, so _configValues may hold defaults plus
                            // whatever fields were copied before the exception; the GUI is not
                            // refreshed here.
                            psf.Dispose();
                            psf = null;
                            MsgBox.Show(this, "Failed reading DIO Radio Config.  Try Again.\n\r\n\rE1", "Error Reading Config", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // The exception text goes only to the console; the user sees the E1
                            // message.
                            Console.WriteLine(">>>>" + e.Message);
                            return (1);
                        }
                    }
                    else
                    {
                        // A checksum mismatch on the config reply is reported as failure D and
                        // leaves _configValues untouched.
                        psf.Dispose();
                        psf = null;
                        MsgBox.Show(this, "Failed reading DIO Radio Config.  Try Again.\n\r\n\rD", "Error Reading Config", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return 1;
                    }
                }
                else
                {
                    // A header without command 16 is reported as failure C.
                    psf.Dispose();
                    psf = null;
                    MsgBox.Show(this, "Failed reading DIO Radio Config.  Try Again.\n\r\n\rC", "Error Reading Config", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 1;
                }
            }
            // Reached only when the user cancelled the confirmation dialog; the progress form was
            // never shown.
            return 1;
        }

        /// <summary>
        /// Pings the radio, checks the firmware and, when required, the serial number, then builds
        /// and sends a set-config packet from the GUI state. Success needs a reply with command 33,
        /// a valid checksum and status byte 1.
        /// </summary>
        public override int WriteConfigToRadio(SerialNET.Port port)
        {
            string txt;
            StringBuilder infoBuilder = new StringBuilder();
            // header and firmware are declared here so they stay in scope for the write phase.
            // Every branch that does not assign them returns first, which satisfies C#'s
            // definite-assignment rule.
            byte[] header;
            int firmware;

            bool confirm = false;

            ProgressStatusForm psf = new ProgressStatusForm(this.FindForm());
            // The dialog's Canceled flag decides whether anything is sent to the radio.
            WriteConfirmForm fwcsf = new WriteConfirmForm(false, false, port.ComPort, true);

            fwcsf.ShowDialog();
            confirm = (!fwcsf.Canceled);
            fwcsf.Dispose();
            fwcsf = null;
            Refresh();
            if (confirm)
            {
                psf.Text = "Write Config Status";
                psf.StatusText = "Confirming Radio Type...please wait.";
                psf.ProgressBarMax = 7;
                psf.Show();
                psf.Refresh();
                psf.AdvanceProgress();

                // Same ping exchange as the read path, so the radio is identified before anything
                // is written.
                port.Purge();
                port.Write(Port.ByteArrayToString(buildPingPacket()));
                for (int i = 0; i < 5; i++)
                {
                    txt = port.Read(1, 1000);
                    psf.AdvanceProgress();
                    if (txt == null)
                    {                        //failure to verify radio type
                        psf.Dispose();
                        psf = null;

                        MsgBox.Show(this, "Error Verifying Radio Type.  Please confirm\n\rcorrect type radio attached.", "Error Reading Radio Type", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return 1;
                    }
                    else
                    {
                        infoBuilder.Append(txt); //hardware info
                    }
                }
                txt = infoBuilder.ToString();
                byte[] radioinfo = SerialNET.Port.StringToByteArray(txt);

                infoBuilder = new StringBuilder();
                // Only a ping reply with STX, 96, 159 and command 1 lets the write go on.
                if ((radioinfo[0] == (byte)Port.CtrlEnum.STX) &&
                                           (radioinfo[1] == 96) &&
                                           (radioinfo[2] == 159) &&
                                           (radioinfo[3] == 1))
                {

                    for (int i = 0; i < radioinfo[4]; i++) //data
                    {
                        txt = port.Read(1, 1000);
                        psf.AdvanceProgress();
                        if (txt == null)
                        {
                            psf.Dispose();
                            psf = null;
                            MsgBox.Show(this, "Error Verifying Radio Type.  Please confirm\n\rcorrect type radio attached.", "Error Reading Radio Type", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return 1;
                        }
                        else
                        {
                            infoBuilder.Append(txt);
                        }
                    }
                    txt = infoBuilder.ToString();
                    byte[] info = SerialNET.Port.StringToByteArray(txt);
                    // header keeps the whole ping reply, because its serial bytes 5 to 7 are
                    // needed again to build the set-config packet.
                    header = new byte[info.Length + radioinfo.Length];

                    radioinfo.CopyTo(header, 0);
                    info.CopyTo(header, radioinfo.Length);
                    byte checksum = 0;
                    // Same XOR rule as the read path: bytes 1 through the second-to-last, compared
                    // with the final byte.
                    for (int i = 1; i < header.Length - 1; i++)
                    {
                        checksum ^= header[i];
                    }
                    if (checksum == header[header.Length - 1])
                    {
                        int serial = (header[5] * 256 * 256) + (header[6] * 256) + header[7];
                        // For example, bytes 31, 64 give 7936 + 64 = 8000, which with a build code
                        // below 12 is refused just below.
                        firmware = ((header[8] * 256) + header[9]);
                        int bcode = header[11];
                        // Firmware 8000 with a build code below 12 is refused before anything is written.
                        if ((firmware == 8000) && (bcode < 12))
                        {
                            psf.Dispose();
                            psf = null;
                            MsgBox.Show(this, "Firmware " + firmware + " b" + bcode + " is incompatible.\n\rPlease update your firmware.", "Firmware Incompatible", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return 1;
                        }
                        else if (_forceSerialNumMatch && (serial != _matchSerialNum))
                        {
                            psf.Dispose();
                            psf = null;
                            MsgBox.Show(this, "Attached radio's serial number did not match serial number in config file.", "Invalid Serial Number", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return 1;
                        }

                        // The labels are only updated once both the firmware check and the serial
                        // check have passed.
                        label_radioSerialNumber.Text = serial.ToString().Insert(3, "-");
                        label_radioFirmware.Text = firmware.ToString() + "b" + bcode.ToString();
                        Refresh();
                    }
                    else  //failure to verify radio type
                    {
                        psf.Dispose();
                        psf = null;
                        MsgBox.Show(this, "Error Verifying Radio Type.  Please confirm\n\rcorrect type radio attached.", "Error Reading Radio Type", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return 1;
                    }
                }
                else //failure to verify radio type
                {
                    psf.Dispose();
                    psf = null;
                    MsgBox.Show(this, "Error Verifying Radio Type.  Please confirm\n\rcorrect type radio attached.", "Error Reading Radio Type", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 1;
                }

                //done checking for correct radio type, attempt to write config to radio                
                psf.ResetProgress();
                // The wait can be long because the reply header reads below allow up to 30 seconds
                // each.
                psf.StatusText = "Writing DIO Configuration....Please Wait.   May take up to 30 seconds.\n\nProgramming may appear to pause.";
                psf.Refresh();
                // Counts the merge, build, send and five header reads; the payload reads keep
                // advancing past this maximum.
                psf.ProgressBarMax = 15;
                psf.AdvanceProgress();

                // Copies the current control values into _configValues; it must run before the
                // Clone below, or on-screen edits would not be sent.
                updateConfigFromGui();

                // SortedList.Clone makes a new list, so keys added below go only into the packet
                // and never into _configValues.
                SortedList configToWrite = (SortedList)_configValues.Clone();
                // New values are merged only when _saveNewValues is set and a temporary list
                // exists.
                if (_saveNewValues && (_tempNewConfigValues != null))
                {
                    for (int i = 0; i < _tempNewConfigValues.Count; ++i)
                    {
                        // A key already in the configuration keeps its on-screen value; only keys
                        // missing from it are taken from _tempNewConfigValues.
                        if (!(configToWrite.Contains(_tempNewConfigValues.GetKey(i))))
                        {
                            // The (byte) cast unboxes, so each stored value must be a boxed byte
                            // or the cast throws InvalidCastException.
                            configToWrite.Add(_tempNewConfigValues.GetKey(i),
                                               (byte)_tempNewConfigValues.GetByIndex(i));
                        }
                    }
                }
                psf.AdvanceProgress();

                // The radio's own serial bytes, taken from the ping reply, are passed into the
                // set-config packet.
                byte[] config = buildSetConfigPacket(header[5], header[6], header[7], configToWrite);
                psf.AdvanceProgress();
                // Firmware below 9100, such as 8000 or 9099, gets a trimmed packet; 9100 and above
                // get the full packet.
                if (firmware < 9100)
                {
                    config = trimConfigPacket(config);
                }
                // Purged right before sending, so the reply read below is not mixed with earlier
                // bytes.
                port.Purge();
                port.Write(Port.ByteArrayToString(config));
                psf.AdvanceProgress();
                infoBuilder = new StringBuilder();
                // Each of the five header reads may wait up to 30 seconds while the radio programs
                // itself.
                for (int i = 0; i < 5; i++)
                {
                    txt = port.Read(1, 30000);//give the radio up to 30sec, at which point it fails
                    psf.AdvanceProgress();
                    if (txt == null)
                    {
                        psf.Dispose();
                        psf = null;
                        MsgBox.Show(this, "Error Verifying Config Write.  Please confirm\n\rcorrect type radio attached and powered.\n\r\n\rA", "Error Writing Config", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return 1;
                    }
                    else
                    {
                        infoBuilder.Append(txt); //hardware info
                    }
                }
                txt = infoBuilder.ToString();
                byte[] returnHeader = SerialNET.Port.StringToByteArray(txt);
                infoBuilder = new StringBuilder();
                // A write reply must have command byte 3 equal to 33.
                if ((returnHeader[0] == (byte)Port.CtrlEnum.STX) &&
                    (returnHeader[1] == 96) &&
                    (returnHeader[2] == 159) &&
                    (returnHeader[3] == 33))
                {


                    // The status payload is then read with the normal 1000 ms timeout per byte.
                    for (int i = 0; i < returnHeader[4]; i++) //data
                    {
                        txt = port.Read(1, 1000);
                        psf.AdvanceProgress();
                        if (txt == null)
                        {
                            psf.Dispose();
                            psf = null;
                            MsgBox.Show(this, "Error Verifying Config Write.  Please confirm\n\rcorrect type radio attached and powered.\n\r\n\rB", "Error Writing Config", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return 1;
                        }
                        else
                        {
                            infoBuilder.Append(txt);
                        }
                    }
                    // verify the packet for legality (checksum)
                    txt = infoBuilder.ToString();
                    byte[] returnconfig = SerialNET.Port.StringToByteArray(txt);
                    // Joined again so packet[5] is the first payload byte, which holds the write
                    // status.
                    byte[] packet = new byte[returnconfig.Length + returnHeader.Length]; //setup buffer to contain entire packet

                    returnHeader.CopyTo(packet, 0);
                    returnconfig.CopyTo(packet, returnHeader.Length);
                    byte checksum = 0;
                    for (int i = 1; i < packet.Length - 1; i++)
                    {
                        checksum ^= packet[i];
                    }
                    // The checksum must match before the status byte is trusted.
                    if (checksum == packet[packet.Length - 1])
                    {
                        if (packet[5] == 1)//good status, write successful int
                        {
                            psf.Dispose();
                            psf = null;
                            return (0); //<<<<<<<<<<<<<<< write success here
                        }
                        else
                        {
                            // A valid reply whose status is anything but 1 means the radio
                            // rejected the write.
                            psf.Dispose();
                            psf = null;
                            MsgBox.Show(this, "Config Write Failed.  Please confirm\n\rcorrect type radio attached and powered.", "Write Config Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return 1;
                        }
                    }
                    else
                    {
                        // A checksum mismatch on the write reply is reported as failure C.
                        psf.Dispose();
                        psf = null;
                        MsgBox.Show(this, "Error Verifying Config Write.  Please confirm\n\rcorrect type radio attached and powered.\n\r\n\rC", "Error Writing Config", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return 1;
                    }
                }
                else
                {
                    // Header bytes that do not form a write reply end with failure D.
                    psf.Dispose();
                    psf = null;
                    MsgBox.Show(this, "Error Verifying Config Write.  Please confirm\n\rcorrect type radio attached and powered.\n\r\n\rD", "Error Writing Config", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 1;
                }
            }
            // Reached only when the user cancelled the write confirmation; the progress form was
            // never shown.
            return 1;
        }



        /// <summary>
        /// After confirmation, replaces the on-screen configuration with defaults without talking
        /// to the radio.
        /// </summary>
        public override int ResetToDefaults()
        {
            bool confirm = true;
            // Four-argument form of the dialog, used here to ask for confirmation of the reset.
            ReadConfirmDialog form = new ReadConfirmDialog("Reset to Factory Defaults", "NOTE: This will overwrite the current on-screen configuration.", "Really Reset DIO Radio Factory Defaults?", "");
            form.ShowDialog();
            confirm = !form.Canceled;
            form.Dispose();
            form = null;
            this.Refresh();
            if (confirm)
            {
                // Order matters: defaults and the serial/firmware reset must be in place before
                // updateGuiFromConfig shows them, and configureGUIforPEERMode runs last, on the
                // already refreshed controls.
                loadDefaults();
                resetSerialFirmware();
                updateGuiFromConfig();
                configureGUIforPEERMode();

            }
            // Runs whether or not the user confirmed the reset.
            makeDirty();

            // The result is 0 in both cases, so callers cannot tell a cancel from a reset by this
            // value.
            return (0);
        }

    }
    #endregion
}
