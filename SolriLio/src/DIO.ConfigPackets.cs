using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

namespace SolriLio
{
    public partial class DIO : RadioConfigControl
    {

        /// <summary>
        /// Build a data structure containing all of the radio config parameters from the GUI
        /// </summary>
        private void updateConfigFromGui()
        {
            // SelectedIndex is -1 when nothing is selected, and the unchecked cast turns that into
            // 255 in the table.
            _configValues[OPERATION_MODE] = (Byte)comboBox_operationMode.SelectedIndex;                             //Operation Mode
            _configValues[UNIT_ID] = (Byte)comboBox_unitID.SelectedIndex;                                      //Unit ID
            // The network ID is split big-endian into two bytes, so 4000 (0x0FA0) gives high 0x0F
            // and low 0xA0. Convert.ToInt32 throws FormatException on non-numeric text, so this
            // relies on textBox_networkID_Validating having passed first.
            _configValues[NETWORK_ID_HIGH] = (Byte)((Convert.ToInt32(textBox_networkID.Text) >> 8) & 0xFF);     //Network ID high
            _configValues[NETWORK_ID_LOW] = (Byte)(Convert.ToInt32(textBox_networkID.Text) & 0xFF);             //Network ID low
            _configValues[FREQUENCY_KEY] = (Byte)comboBox_freqKey.SelectedIndex;                               //Frequency key
            _configValues[LOW_CURRENT_MODE] = (Byte)((this.checkBox_lowCurrentMode.Checked) ? 1 : 0);           //low power mode
            _configValues[LOW_LATENCY_MODE] = (Byte)((this.checkBox_lowLatencyMode.Checked) ? 1 : 0);           //low latency mode
            _configValues[SLAVE_REPEATER_MODE] = (Byte)((this.checkBox_slaveRepeaterMode.Checked) ? 1 : 0);     //Slave Repeater Mode
            _configValues[RF_PERFORMANCE_MODE] = (Byte)((this.checkBox_rfPerformanceMode.Checked) ? 1 : 0);     //RF Performance Mode
            _configValues[DIAGNOSTICS_MODE] = (Byte)((this.checkBox_diagnostics.Checked) ? 1 : 0);              //Diagnostics mode
            // Inputs, outputs and every per-output enable flag are forced to 1, whatever the form
            // shows.
            _configValues[INPUTS_ENABLED] = (Byte)1;                                                    //Inputs enabled
            _configValues[OUTPUTS_ENABLED] = (Byte)1;                                                   //Outputs enabled
            _configValues[OUTPUT_ENABLED_1] = (Byte)1;                                                  //Always output enabled for configurator
            _configValues[OUTPUT_REMOTE_ID_1] = (Byte)comboBox_remoteID_1.SelectedIndex;                       //Output 1 remote id
            // The remote input number sent is one more than the combo index, so the first entry
            // maps to 1 and never to 0.
            _configValues[OUTPUT_REMOTE_INPUT_1] = (Byte)(comboBox_remoteInput_1.SelectedIndex + 1);           //Output 1 remote input
            // SelectedItem must be a ChangeItem. A null selection throws here, and an IntValue
            // above 255 keeps only its low byte.
            _configValues[OUTPUT_FAILSAFE_TIME_1] = (Byte)((ChangeItem)comboBox_failsafeTimeout_1.SelectedItem).IntValue;      //Output 1 failsafe value
            _configValues[OUTPUT_FAILSAFE_STATE_1] = (Byte)comboBox_failsafeState_1.SelectedIndex;             //Output 1 failsafe state
            _configValues[OUTPUT_ENABLED_2] = (Byte)1;                                                  //Always output enabled for configurator
            _configValues[OUTPUT_REMOTE_ID_2] = (Byte)comboBox_remoteID_2.SelectedIndex;                       //Output 2 remote id
            _configValues[OUTPUT_REMOTE_INPUT_2] = (Byte)(comboBox_remoteInput_2.SelectedIndex + 1);           //Output 2 remote input
            _configValues[OUTPUT_FAILSAFE_TIME_2] = (Byte)((ChangeItem)comboBox_failsafeTimeout_2.SelectedItem).IntValue;      //Output 2 failsafe value
            _configValues[OUTPUT_FAILSAFE_STATE_2] = (Byte)comboBox_failsafeState_2.SelectedIndex;             //Output 2 failsafe state
            _configValues[OUTPUT_ENABLED_3] = (Byte)1;                                                  //Always output enabled for configurator
            _configValues[OUTPUT_REMOTE_ID_3] = (Byte)comboBox_remoteID_3.SelectedIndex;                       //Output 3 remote id
            _configValues[OUTPUT_REMOTE_INPUT_3] = (Byte)(comboBox_remoteInput_3.SelectedIndex + 1);           //Output 3 remote input
            _configValues[OUTPUT_FAILSAFE_TIME_3] = (Byte)((ChangeItem)comboBox_failsafeTimeout_3.SelectedItem).IntValue;      //Output 3 failsafe value
            _configValues[OUTPUT_FAILSAFE_STATE_3] = (Byte)comboBox_failsafeState_3.SelectedIndex;             //Output 3 failsafe state
            _configValues[OUTPUT_ENABLED_4] = (Byte)1;                                                  //Always output enabled for configurator
            _configValues[OUTPUT_REMOTE_ID_4] = (Byte)comboBox_remoteID_4.SelectedIndex;                       //Output 4 remote id
            _configValues[OUTPUT_REMOTE_INPUT_4] = (Byte)(comboBox_remoteInput_4.SelectedIndex + 1);           //Output 4 remote input
            _configValues[OUTPUT_FAILSAFE_TIME_4] = (Byte)((ChangeItem)comboBox_failsafeTimeout_4.SelectedItem).IntValue;      //Output 4 failsafe value
            _configValues[OUTPUT_FAILSAFE_STATE_4] = (Byte)comboBox_failsafeState_4.SelectedIndex;             //Output 4 failsafe state
            _configValues[OUTPUT_ENABLED_5] = (Byte)1;                                                  //Always output enabled for configurator
            _configValues[OUTPUT_REMOTE_ID_5] = (Byte)comboBox_remoteID_5.SelectedIndex;                       //Output 5 remote id
            _configValues[OUTPUT_REMOTE_INPUT_5] = (Byte)(comboBox_remoteInput_5.SelectedIndex + 1);           //Output 5 remote input
            _configValues[OUTPUT_FAILSAFE_TIME_5] = (Byte)((ChangeItem)comboBox_failsafeTimeout_5.SelectedItem).IntValue;      //Output 5 failsafe value
            _configValues[OUTPUT_FAILSAFE_STATE_5] = (Byte)comboBox_failsafeState_5.SelectedIndex;             //Output 5 failsafe state
            _configValues[OUTPUT_ENABLED_6] = (Byte)1;                                                  //Always output enabled for configurator
            _configValues[OUTPUT_REMOTE_ID_6] = (Byte)comboBox_remoteID_6.SelectedIndex;                       //Output 6 remote id
            _configValues[OUTPUT_REMOTE_INPUT_6] = (Byte)(comboBox_remoteInput_6.SelectedIndex + 1);           //Output 6 remote input
            _configValues[OUTPUT_FAILSAFE_TIME_6] = (Byte)((ChangeItem)comboBox_failsafeTimeout_6.SelectedItem).IntValue;      //Output 6 failsafe value
            _configValues[OUTPUT_FAILSAFE_STATE_6] = (Byte)comboBox_failsafeState_6.SelectedIndex;             //Output 6 failsafe state
            _configValues[OUTPUT_ENABLED_7] = (Byte)1;                                                  //Always output enabled for configurator
            _configValues[OUTPUT_REMOTE_ID_7] = (Byte)comboBox_remoteID_7.SelectedIndex;                       //Output 7 remote id
            _configValues[OUTPUT_REMOTE_INPUT_7] = (Byte)(comboBox_remoteInput_7.SelectedIndex + 1);           //Output 7 remote input
            _configValues[OUTPUT_FAILSAFE_TIME_7] = (Byte)((ChangeItem)comboBox_failsafeTimeout_7.SelectedItem).IntValue;      //Output 7 failsafe value
            _configValues[OUTPUT_FAILSAFE_STATE_7] = (Byte)comboBox_failsafeState_7.SelectedIndex;             //Output 7 failsafe state
            _configValues[OUTPUT_ENABLED_8] = (Byte)1;                                                  //Always output enabled for configurator
            _configValues[OUTPUT_REMOTE_ID_8] = (Byte)comboBox_remoteID_8.SelectedIndex;                       //Output 8 remote id
            _configValues[OUTPUT_REMOTE_INPUT_8] = (Byte)(comboBox_remoteInput_8.SelectedIndex + 1);           //Output 8 remote input
            _configValues[OUTPUT_FAILSAFE_TIME_8] = (Byte)((ChangeItem)comboBox_failsafeTimeout_8.SelectedItem).IntValue;      //Output 8 failsafe value
            _configValues[OUTPUT_FAILSAFE_STATE_8] = (Byte)comboBox_failsafeState_8.SelectedIndex;             //Output 8 failsafe state
            _configValues[OUTPUT1_DELAY_MODE] = (Byte)comboBox_delayMode1.SelectedIndex;        //Ouput 1 delay mode
            _configValues[OUTPUT2_DELAY_MODE] = (Byte)comboBox_delayMode2.SelectedIndex;        //Ouput 2 delay mode
            _configValues[OUTPUT3_DELAY_MODE] = (Byte)comboBox_delayMode3.SelectedIndex;        //Ouput 3 delay mode
            _configValues[OUTPUT4_DELAY_MODE] = (Byte)comboBox_delayMode4.SelectedIndex;        //Ouput 4 delay mode
            _configValues[OUTPUT5_DELAY_MODE] = (Byte)comboBox_delayMode5.SelectedIndex;        //Ouput 5 delay mode
            _configValues[OUTPUT6_DELAY_MODE] = (Byte)comboBox_delayMode6.SelectedIndex;        //Ouput 6 delay mode
            _configValues[OUTPUT7_DELAY_MODE] = (Byte)comboBox_delayMode7.SelectedIndex;        //Ouput 7 delay mode
            _configValues[OUTPUT8_DELAY_MODE] = (Byte)comboBox_delayMode8.SelectedIndex;        //Ouput 8 delay mode
            // The delay is stored as a 32-bit value, least significant byte first. The validated
            // maximum of 43200000 is 0x02932E00, giving bytes 0x00, 0x2E, 0x93, 0x02 in TIME0 to
            // TIME3. The text is parsed four times, so it must not change between these lines.
            _configValues[OUTPUT1_DELAY_TIME0] = (Byte)Convert.ToUInt32(textBox_turnOffDelay1.Text);            //Output 1 delay time LSByte (4-byte value)
            _configValues[OUTPUT1_DELAY_TIME1] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay1.Text) >> 8);
            _configValues[OUTPUT1_DELAY_TIME2] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay1.Text) >> 16);
            _configValues[OUTPUT1_DELAY_TIME3] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay1.Text) >> 24);    //Output 1 delay time MSByte
            _configValues[OUTPUT2_DELAY_TIME0] = (Byte)Convert.ToUInt32(textBox_turnOffDelay2.Text);            //Output 2 delay time LSByte (4-byte value)
            _configValues[OUTPUT2_DELAY_TIME1] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay2.Text) >> 8);
            _configValues[OUTPUT2_DELAY_TIME2] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay2.Text) >> 16);
            _configValues[OUTPUT2_DELAY_TIME3] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay2.Text) >> 24);    //Output 2 delay time MSByte
            _configValues[OUTPUT3_DELAY_TIME0] = (Byte)Convert.ToUInt32(textBox_turnOffDelay3.Text);            //Output 3 delay time LSByte (4-byte value)
            _configValues[OUTPUT3_DELAY_TIME1] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay3.Text) >> 8);
            _configValues[OUTPUT3_DELAY_TIME2] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay3.Text) >> 16);
            _configValues[OUTPUT3_DELAY_TIME3] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay3.Text) >> 24);    //Output 3 delay time MSByte
            _configValues[OUTPUT4_DELAY_TIME0] = (Byte)Convert.ToUInt32(textBox_turnOffDelay4.Text);            //Output 4 delay time LSByte (4-byte value)
            _configValues[OUTPUT4_DELAY_TIME1] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay4.Text) >> 8);
            _configValues[OUTPUT4_DELAY_TIME2] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay4.Text) >> 16);
            _configValues[OUTPUT4_DELAY_TIME3] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay4.Text) >> 24);    //Output 4 delay time MSByte
            _configValues[OUTPUT5_DELAY_TIME0] = (Byte)Convert.ToUInt32(textBox_turnOffDelay5.Text);            //Output 5 delay time LSByte (4-byte value)
            _configValues[OUTPUT5_DELAY_TIME1] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay5.Text) >> 8);
            _configValues[OUTPUT5_DELAY_TIME2] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay5.Text) >> 16);
            _configValues[OUTPUT5_DELAY_TIME3] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay5.Text) >> 24);    //Output 5 delay time MSByte
            _configValues[OUTPUT6_DELAY_TIME0] = (Byte)Convert.ToUInt32(textBox_turnOffDelay6.Text);            //Output 6 delay time LSByte (4-byte value)
            _configValues[OUTPUT6_DELAY_TIME1] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay6.Text) >> 8);
            _configValues[OUTPUT6_DELAY_TIME2] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay6.Text) >> 16);
            _configValues[OUTPUT6_DELAY_TIME3] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay6.Text) >> 24);    //Output 6 delay time MSByte
            _configValues[OUTPUT7_DELAY_TIME0] = (Byte)Convert.ToUInt32(textBox_turnOffDelay7.Text);            //Output 7 delay time LSByte (4-byte value)
            _configValues[OUTPUT7_DELAY_TIME1] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay7.Text) >> 8);
            _configValues[OUTPUT7_DELAY_TIME2] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay7.Text) >> 16);
            _configValues[OUTPUT7_DELAY_TIME3] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay7.Text) >> 24);    //Output 7 delay time MSByte
            _configValues[OUTPUT8_DELAY_TIME0] = (Byte)Convert.ToUInt32(textBox_turnOffDelay8.Text);            //Output 8 delay time LSByte (4-byte value)
            _configValues[OUTPUT8_DELAY_TIME1] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay8.Text) >> 8);
            _configValues[OUTPUT8_DELAY_TIME2] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay8.Text) >> 16);
            _configValues[OUTPUT8_DELAY_TIME3] = (Byte)(Convert.ToUInt32(textBox_turnOffDelay8.Text) >> 24);    //Output 8 delay time MSByte
        }

        /// <summary>
        /// "--" marks the serial number and firmware as unknown until a radio reply fills them
        /// again.
        /// </summary>
        private void resetSerialFirmware()
        {
            label_radioSerialNumber.Text = "--";
            label_radioFirmware.Text = "--";
        }

        /// <summary>
        /// Build a packet used to check if the norlavik is on and what mode it is in
        /// </summary>
        /// <returns>a byte array containing the ping packet</returns>
        private Byte[] buildPingPacket()
        {
            Byte[] packet = new Byte[7];
            // The value 0xFD is the XOR of bytes 1 to 5 (0x60 ^ 0x9F ^ 0x00 ^ 0x02 ^ 0x00), the
            // same checksum rule buildSetConfigPacket computes, so changing any of bytes 1 to 5
            // means recomputing this byte.
            packet[0] = 0x02;   //Start of packet
            packet[1] = 0x60;   //Transparent high length
            packet[2] = 0x9F;   //Transparent low length - always the same but not used in configurator
            packet[3] = 0x00;   //Destination(h)
            packet[4] = 0x02;   //Destination(l) - the Norlavik has 2 bytes available that we can leave as zeroes
            packet[5] = 0x00;   //Destination(l)
            packet[6] = 0xFD;   //LRC here for now
            return packet;
        }

        /// <summary>
        /// Build a packet to request the configuration from the radio
        /// </summary>
        /// <returns>a byte array containing the get config packet</returns>
        private Byte[] buildGetConfigPacket()
        {
            Byte[] packet = new Byte[7];
            // Same layout as the ping packet except byte 3, so the checksum byte differs: 0x60 ^
            // 0x9F ^ 0x10 ^ 0x02 ^ 0x00 = 0xED.
            packet[0] = 0x02;   //Start of packet
            packet[1] = 0x60;   //Transparent high length
            packet[2] = 0x9F;   //Transparent low length - always the same but not used in configurator
            packet[3] = 0x10;   //Destination(h) - config mode
            packet[4] = 0x02;   //Destination(l) - the Norlavik has 2 bytes available that we can leave as zeroes
            packet[5] = 0x00;   //Destination(l)
            // Must stay equal to the XOR of bytes 1 to 5; it is written as a literal and is not
            // recomputed.
            packet[6] = 0xED;   //LRC here for now
            return packet;
        }

        /// <summary>
        /// Build a set config packet from the configuration values in the GUI
        /// </summary>
        /// <param name="configValues">sorted list of configuration values taken from the GUI by updateConfigFromGui</param>
        /// <returns>a byte array containing the set config packet</returns>
        private Byte[] buildSetConfigPacket(Byte id1, Byte id2, Byte id3, SortedList configValues)
        {
            // 117 bytes: header in bytes 0 to 11, config fields at the indices named by the field
            // constants, checksum in byte 116. Every field constant used below must fall between
            // 12 and 115, or it overwrites the header or the checksum.
            Byte[] packet = new Byte[117];
            packet[0] = 0x02;   //Start of packet
            packet[1] = 0x60;   //Transparent high length
            packet[2] = 0x9F;   //Transparent low length - always the same but not used in configurator
            packet[3] = 0x20;   //Destination(h) - config mode
            packet[4] = 0x70;   //Destination(l)
            packet[5] = id1;    //configurator id
            packet[6] = id2;    //configurator id
            packet[7] = id3;    //configurator id
            packet[8] = 0x00;   //Command ID
            packet[9] = 0x00;   //Command ID
            packet[10] = 0x00;  //response status - configurator writes a zero
            packet[11] = 0x00;  //57.6k variant - configurator writes a zero


            //Build the actual RF packet here from the config values table
            packet[UNIT_ID] = (Byte)configValues[UNIT_ID];                   //Unit ID
            packet[NETWORK_ID_HIGH] = (Byte)configValues[NETWORK_ID_HIGH];   //Network ID high
            packet[NETWORK_ID_LOW] = (Byte)configValues[NETWORK_ID_LOW];     //Network ID low
            packet[FREQUENCY_KEY] = (Byte)configValues[FREQUENCY_KEY];       //Frequency key
            packet[LOW_CURRENT_MODE] = (Byte)configValues[LOW_CURRENT_MODE];  //low power mode
            packet[LOW_LATENCY_MODE] = (Byte)configValues[LOW_LATENCY_MODE];  //low latency mode
            packet[SLAVE_REPEATER_MODE] = (Byte)configValues[SLAVE_REPEATER_MODE];//Slave Repeater Mode
            packet[RF_PERFORMANCE_MODE] = (Byte)configValues[RF_PERFORMANCE_MODE];//RF Performance Mode
            packet[INPUTS_ENABLED] = (Byte)configValues[INPUTS_ENABLED];     //Inputs enabled
            packet[OUTPUTS_ENABLED] = (Byte)configValues[OUTPUTS_ENABLED];   //Outputs enabled
            // Written as 1 no matter what configValues holds, so the table entry for this output
            // has no effect on the packet.
            packet[OUTPUT_ENABLED_1] = 1;                                //Always output enabled for configurator
            packet[OUTPUT_REMOTE_ID_1] = (Byte)configValues[OUTPUT_REMOTE_ID_1];     //Output 1 remote id
            packet[OUTPUT_REMOTE_INPUT_1] = (Byte)configValues[OUTPUT_REMOTE_INPUT_1]; //Output 1 remote input
            packet[OUTPUT_FAILSAFE_TIME_1] = (Byte)configValues[OUTPUT_FAILSAFE_TIME_1]; //Output 1 failsafe value
            packet[OUTPUT_FAILSAFE_STATE_1] = (Byte)configValues[OUTPUT_FAILSAFE_STATE_1]; //Output 1 failsafe state
            packet[OUTPUT_ENABLED_2] = 1;                               //Always output enabled for configurator
            packet[OUTPUT_REMOTE_ID_2] = (Byte)configValues[OUTPUT_REMOTE_ID_2];     //Output 2 remote id
            packet[OUTPUT_REMOTE_INPUT_2] = (Byte)configValues[OUTPUT_REMOTE_INPUT_2]; //Output 2 remote input
            packet[OUTPUT_FAILSAFE_TIME_2] = (Byte)configValues[OUTPUT_FAILSAFE_TIME_2]; //Output 2 failsafe value
            packet[OUTPUT_FAILSAFE_STATE_2] = (Byte)configValues[OUTPUT_FAILSAFE_STATE_2]; //Output 2 failsafe state
            packet[OUTPUT_ENABLED_3] = 1;                               //Always output enabled for configurator
            packet[OUTPUT_REMOTE_ID_3] = (Byte)configValues[OUTPUT_REMOTE_ID_3];     //Output 3 remote id
            packet[OUTPUT_REMOTE_INPUT_3] = (Byte)configValues[OUTPUT_REMOTE_INPUT_3]; //Output 3 remote input
            packet[OUTPUT_FAILSAFE_TIME_3] = (Byte)configValues[OUTPUT_FAILSAFE_TIME_3]; //Output 3 failsafe value
            packet[OUTPUT_FAILSAFE_STATE_3] = (Byte)configValues[OUTPUT_FAILSAFE_STATE_3]; //Output 3 failsafe state
            packet[OUTPUT_ENABLED_4] = 1;                               //Always output enabled for configurator
            packet[OUTPUT_REMOTE_ID_4] = (Byte)configValues[OUTPUT_REMOTE_ID_4];     //Output 4 remote id
            packet[OUTPUT_REMOTE_INPUT_4] = (Byte)configValues[OUTPUT_REMOTE_INPUT_4]; //Output 4 remote input
            packet[OUTPUT_FAILSAFE_TIME_4] = (Byte)configValues[OUTPUT_FAILSAFE_TIME_4]; //Output 4 failsafe value
            packet[OUTPUT_FAILSAFE_STATE_4] = (Byte)configValues[OUTPUT_FAILSAFE_STATE_4]; //Output 4 failsafe state
            packet[OUTPUT_ENABLED_5] = 1;                               //Always output enabled for configurator
            packet[OUTPUT_REMOTE_ID_5] = (Byte)configValues[OUTPUT_REMOTE_ID_5];     //Output 5 remote id
            packet[OUTPUT_REMOTE_INPUT_5] = (Byte)configValues[OUTPUT_REMOTE_INPUT_5]; //Output 5 remote input
            packet[OUTPUT_FAILSAFE_TIME_5] = (Byte)configValues[OUTPUT_FAILSAFE_TIME_5]; //Output 5 failsafe value
            packet[OUTPUT_FAILSAFE_STATE_5] = (Byte)configValues[OUTPUT_FAILSAFE_STATE_5]; //Output 5 failsafe state
            packet[OUTPUT_ENABLED_6] = 1;                               //Always output enabled for configurator
            packet[OUTPUT_REMOTE_ID_6] = (Byte)configValues[OUTPUT_REMOTE_ID_6];     //Output 6 remote id
            packet[OUTPUT_REMOTE_INPUT_6] = (Byte)configValues[OUTPUT_REMOTE_INPUT_6]; //Output 6 remote input
            packet[OUTPUT_FAILSAFE_TIME_6] = (Byte)configValues[OUTPUT_FAILSAFE_TIME_6]; //Output 6 failsafe value
            packet[OUTPUT_FAILSAFE_STATE_6] = (Byte)configValues[OUTPUT_FAILSAFE_STATE_6]; //Output 6 failsafe state
            packet[OUTPUT_ENABLED_7] = 1;                               //Always output enabled for configurator
            packet[OUTPUT_REMOTE_ID_7] = (Byte)configValues[OUTPUT_REMOTE_ID_7];     //Output 7 remote id
            packet[OUTPUT_REMOTE_INPUT_7] = (Byte)configValues[OUTPUT_REMOTE_INPUT_7]; //Output 7 remote input
            packet[OUTPUT_FAILSAFE_TIME_7] = (Byte)configValues[OUTPUT_FAILSAFE_TIME_7]; //Output 7 failsafe value
            packet[OUTPUT_FAILSAFE_STATE_7] = (Byte)configValues[OUTPUT_FAILSAFE_STATE_7]; //Output 7 failsafe state
            packet[OUTPUT_ENABLED_8] = 1;                               //Always output enabled for configurator
            packet[OUTPUT_REMOTE_ID_8] = (Byte)configValues[OUTPUT_REMOTE_ID_8];     //Output 8 remote id
            packet[OUTPUT_REMOTE_INPUT_8] = (Byte)configValues[OUTPUT_REMOTE_INPUT_8]; //Output 8 remote input
            packet[OUTPUT_FAILSAFE_TIME_8] = (Byte)configValues[OUTPUT_FAILSAFE_TIME_8]; //Output 8 failsafe value
            packet[OUTPUT_FAILSAFE_STATE_8] = (Byte)configValues[OUTPUT_FAILSAFE_STATE_8]; //Output 8 failsafe state
            packet[DIAGNOSTICS_MODE] = (Byte)configValues[DIAGNOSTICS_MODE];      //diagnostics
            packet[OPERATION_MODE] = (Byte)configValues[OPERATION_MODE];          //Operation Mode
            packet[RF_POWER] = (Byte)configValues[RF_POWER];                  //RF Power
            packet[RF_HOP_TABLE] = (Byte)configValues[RF_HOP_TABLE];            //Hop table
            // The reserved bytes are zeroed explicitly, which keeps their value fixed even if
            // their indices are ever shared with another field.
            packet[RESERVED_4] = 0;                                  //reserved  
            packet[RESERVED_5] = 0;                                  //reserved  
            packet[RESERVED_6] = 0;                                  //reserved  
            packet[RESERVED_7] = 0;                                  //reserved  
            packet[RESERVED_8] = 0;                                  //reserved  
            packet[RESERVED_9] = 0;                                  //reserved  
            packet[RESERVED_10] = 0;                                  //reserved  
            packet[RESERVED_11] = 0;                                  //reserved  
            packet[RESERVED_12] = 0;                                  //reserved  
            packet[RESERVED_13] = 0;                                  //reserved  
            // The four delay bytes go out least significant first, the same order
            // convertOutputDelayBytes expects when reading them back.
            packet[OUTPUT1_DELAY_TIME0] = (Byte)configValues[OUTPUT1_DELAY_TIME0];   //Output 1 delay time LSByte
            packet[OUTPUT1_DELAY_TIME1] = (Byte)configValues[OUTPUT1_DELAY_TIME1];   //Output 1 delay time byte2
            packet[OUTPUT1_DELAY_TIME2] = (Byte)configValues[OUTPUT1_DELAY_TIME2];   //Output 1 delay time byte3
            packet[OUTPUT1_DELAY_TIME3] = (Byte)configValues[OUTPUT1_DELAY_TIME3];   //Output 1 delay time MSByte
            packet[OUTPUT1_DELAY_MODE] = (Byte)configValues[OUTPUT1_DELAY_MODE];
            packet[OUTPUT2_DELAY_TIME0] = (Byte)configValues[OUTPUT2_DELAY_TIME0];   //Output 2 delay time LSByte
            packet[OUTPUT2_DELAY_TIME1] = (Byte)configValues[OUTPUT2_DELAY_TIME1];   //Output 2 delay time byte2
            packet[OUTPUT2_DELAY_TIME2] = (Byte)configValues[OUTPUT2_DELAY_TIME2];   //Output 2 delay time byte3
            packet[OUTPUT2_DELAY_TIME3] = (Byte)configValues[OUTPUT2_DELAY_TIME3];   //Output 2 delay time MSByte
            packet[OUTPUT2_DELAY_MODE] = (Byte)configValues[OUTPUT2_DELAY_MODE];
            packet[OUTPUT3_DELAY_TIME0] = (Byte)configValues[OUTPUT3_DELAY_TIME0];   //Output 3 delay time LSByte
            packet[OUTPUT3_DELAY_TIME1] = (Byte)configValues[OUTPUT3_DELAY_TIME1];   //Output 3 delay time byte2
            packet[OUTPUT3_DELAY_TIME2] = (Byte)configValues[OUTPUT3_DELAY_TIME2];   //Output 3 delay time byte3
            packet[OUTPUT3_DELAY_TIME3] = (Byte)configValues[OUTPUT3_DELAY_TIME3];   //Output 3 delay time MSByte
            packet[OUTPUT3_DELAY_MODE] = (Byte)configValues[OUTPUT3_DELAY_MODE];
            packet[OUTPUT4_DELAY_TIME0] = (Byte)configValues[OUTPUT4_DELAY_TIME0];   //Output 4 delay time LSByte
            packet[OUTPUT4_DELAY_TIME1] = (Byte)configValues[OUTPUT4_DELAY_TIME1];   //Output 4 delay time byte2
            packet[OUTPUT4_DELAY_TIME2] = (Byte)configValues[OUTPUT4_DELAY_TIME2];   //Output 4 delay time byte3
            packet[OUTPUT4_DELAY_TIME3] = (Byte)configValues[OUTPUT4_DELAY_TIME3];   //Output 4 delay time MSByte
            packet[OUTPUT4_DELAY_MODE] = (Byte)configValues[OUTPUT4_DELAY_MODE];
            packet[OUTPUT5_DELAY_TIME0] = (Byte)configValues[OUTPUT5_DELAY_TIME0];   //Output 5 delay time LSByte
            packet[OUTPUT5_DELAY_TIME1] = (Byte)configValues[OUTPUT5_DELAY_TIME1];   //Output 5 delay time byte2
            packet[OUTPUT5_DELAY_TIME2] = (Byte)configValues[OUTPUT5_DELAY_TIME2];   //Output 5 delay time byte3
            packet[OUTPUT5_DELAY_TIME3] = (Byte)configValues[OUTPUT5_DELAY_TIME3];   //Output 5 delay time MSByte
            packet[OUTPUT5_DELAY_MODE] = (Byte)configValues[OUTPUT5_DELAY_MODE];
            packet[OUTPUT6_DELAY_TIME0] = (Byte)configValues[OUTPUT6_DELAY_TIME0];   //Output 6 delay time LSByte
            packet[OUTPUT6_DELAY_TIME1] = (Byte)configValues[OUTPUT6_DELAY_TIME1];   //Output 6 delay time byte2
            packet[OUTPUT6_DELAY_TIME2] = (Byte)configValues[OUTPUT6_DELAY_TIME2];   //Output 6 delay time byte3
            packet[OUTPUT6_DELAY_TIME3] = (Byte)configValues[OUTPUT6_DELAY_TIME3];   //Output 6 delay time MSByte
            packet[OUTPUT6_DELAY_MODE] = (Byte)configValues[OUTPUT6_DELAY_MODE];
            packet[OUTPUT7_DELAY_TIME0] = (Byte)configValues[OUTPUT7_DELAY_TIME0];   //Output 7 delay time LSByte
            packet[OUTPUT7_DELAY_TIME1] = (Byte)configValues[OUTPUT7_DELAY_TIME1];   //Output 7 delay time byte2
            packet[OUTPUT7_DELAY_TIME2] = (Byte)configValues[OUTPUT7_DELAY_TIME2];   //Output 7 delay time byte3
            packet[OUTPUT7_DELAY_TIME3] = (Byte)configValues[OUTPUT7_DELAY_TIME3];   //Output 7 delay time MSByte
            packet[OUTPUT7_DELAY_MODE] = (Byte)configValues[OUTPUT7_DELAY_MODE];
            packet[OUTPUT8_DELAY_TIME0] = (Byte)configValues[OUTPUT8_DELAY_TIME0];   //Output 8 delay time LSByte
            packet[OUTPUT8_DELAY_TIME1] = (Byte)configValues[OUTPUT8_DELAY_TIME1];   //Output 8 delay time byte2
            packet[OUTPUT8_DELAY_TIME2] = (Byte)configValues[OUTPUT8_DELAY_TIME2];   //Output 8 delay time byte3
            packet[OUTPUT8_DELAY_TIME3] = (Byte)configValues[OUTPUT8_DELAY_TIME3];   //Output 8 delay time MSByte
            packet[OUTPUT8_DELAY_MODE] = (Byte)configValues[OUTPUT8_DELAY_MODE];

            // The checksum is the XOR of bytes 1 to 115. The start byte 0 is left out, and byte
            // 116 is excluded because it receives the result. It must run after every field
            // assignment, or late writes are not covered.
            Byte lrc = 0;
            for (int i = 1; i < 116; i++) lrc ^= packet[i];
            packet[116] = lrc;
            return packet;
        }

        /// <summary>
        /// This maps the failsafe state byte to its display name. 0 to 3 follow the order of the
        /// failsafe state combo indices written by updateConfigFromGui, and any other value shows
        /// "Unknown".
        /// </summary>
        private string failsafeStateHelper(Byte state)
        {
            switch(state)
            {
                case 0x00:
                        return "Last";
                case 0x01:
                        return "On";
                case 0x02:
                        return "Off";
                case 0x03:
                    return "Flash";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// 0 and 1 match the operation mode combo index stored in OPERATION_MODE. Any other byte
        /// shows "Unknown".
        /// </summary>
        private string operationModeHelper(Byte mode)
        {
            switch (mode)
            {
                case 0x00:
                    return "PEER";
                case 0x01:
                    return "MODBUS";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// The bytes are taken least significant first, in the same order as the
        /// OUTPUTn_DELAY_TIME0 to TIME3 fields.
        /// </summary>
        private int convertOutputDelayBytes(Byte byte0, Byte byte1, Byte byte2, Byte byte3)
        {
            // This is the inverse of the byte split in updateConfigFromGui: 0x00 + 256 * 0x2E +
            // 65536 * 0x93 + 16777216 * 0x02 = 43200000. The arithmetic is done in int, so a byte3
            // of 0x80 or more wraps to a negative result under the default unchecked context.
            return byte0 + (256 * byte1) + (65536 * byte2) + (16777216 * byte3);
        }

        /// <summary>
        /// Any parse failure counts as invalid. That covers empty text, non-digits and values
        /// outside the Int32 range. Both bounds are inclusive.
        /// </summary>
        private bool validateIntField(string fieldText, int min, int max)
        {
            int temp = 0;
            try
            {
                // Convert.ToInt32 returns 0 for null, so a null text fails whenever min is above
                // 0.
                temp = Convert.ToInt32(fieldText);
            }
            catch (Exception)
            {
                return false;
            }

            if (temp >= min && temp <= max) return true;
            else return false;
        }

        private void textBox_networkID_Validating(object sender, CancelEventArgs e)
        {
            // The accepted range is 1 to 4000 inclusive, with 255 also refused by the next branch.
            // Setting e.Cancel keeps focus in the box until the entry is valid.
            if(!validateIntField(textBox_networkID.Text.ToString(), 1, 4000))
            {
                textBox_networkID.BackColor = System.Drawing.Color.Red;
                e.Cancel = true;
            }
            else if(Convert.ToInt32(textBox_networkID.Text) == 255)
            {
                textBox_networkID.BackColor = System.Drawing.Color.Red;
                e.Cancel = true;
            }
            else
            {
                // Color.Empty returns the box to its default background after an earlier red mark.
                textBox_networkID.BackColor = System.Drawing.Color.Empty;
            }
        }

        /// <summary>
        /// This handler is shared by all eight delay boxes, so it acts on sender rather than a
        /// named box. Sender must be a TextBox or the cast throws.
        /// </summary>
        private void textBox_turnOffDelay_Validating(object sender, CancelEventArgs e)
        {
            // The upper bound of 43200000 keeps the value within the low three bytes plus 0x02 in
            // the top byte, so it converts back without going negative.
            if(!validateIntField(((TextBox)sender).Text.ToString(), 0, 43200000))
            {
                ((TextBox)sender).BackColor = System.Drawing.Color.Red;
                e.Cancel = true;
            }
            else
            {
                ((TextBox)sender).BackColor = System.Drawing.Color.Empty;
            }
        }
    }
}
