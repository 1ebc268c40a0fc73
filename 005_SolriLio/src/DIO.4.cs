#region Using directives

using System;
using SerialNET;
using CommandResponse;


#endregion

namespace SolriLio
{
	public partial class DIO : RadioConfigControl
	{
		/// <summary>
		/// Unit and network identity and radio options occupy registers 12 through 19 with no gaps.
		/// </summary>
		public const int UNIT_ID = 12;
		/// <summary>
		/// The network ID is split across two registers, high part at 13 and low part at 14.
		/// </summary>
		public const int NETWORK_ID_HIGH = 13;
		public const int NETWORK_ID_LOW = 14;
		public const int FREQUENCY_KEY = 15;
		public const int LOW_CURRENT_MODE = 16;
		public const int LOW_LATENCY_MODE = 17;
		public const int SLAVE_REPEATER_MODE = 18;
		public const int RF_PERFORMANCE_MODE = 19;

		/// <summary>
		/// Per-output blocks start here: output n uses five consecutive registers from 22 +
		/// 5*(n-1), in the order enabled, remote ID, remote input, failsafe time, failsafe state.
		/// Output 3 starts at 22 + 10 = 32.
		/// </summary>
		public const int INPUTS_ENABLED = 20;
		public const int OUTPUTS_ENABLED = 21;
		/// <summary>
		/// Keep each output's five registers adjacent and in this order; the eight blocks run
		/// contiguously from 22 to 61.
		/// </summary>
		public const int OUTPUT_ENABLED_1 = 22;
		public const int OUTPUT_REMOTE_ID_1 = 23;
		public const int OUTPUT_REMOTE_INPUT_1 = 24;
		public const int OUTPUT_FAILSAFE_TIME_1 = 25;
		public const int OUTPUT_FAILSAFE_STATE_1 = 26;
		public const int OUTPUT_ENABLED_2 = 27;
		public const int OUTPUT_REMOTE_ID_2 = 28;
		public const int OUTPUT_REMOTE_INPUT_2 = 29;
		public const int OUTPUT_FAILSAFE_TIME_2 = 30;
		public const int OUTPUT_FAILSAFE_STATE_2 = 31;
		public const int OUTPUT_ENABLED_3 = 32;
		public const int OUTPUT_REMOTE_ID_3 = 33;
		public const int OUTPUT_REMOTE_INPUT_3 = 34;
		public const int OUTPUT_FAILSAFE_TIME_3 = 35;
		public const int OUTPUT_FAILSAFE_STATE_3 = 36;
		public const int OUTPUT_ENABLED_4 = 37;
		public const int OUTPUT_REMOTE_ID_4 = 38;
		public const int OUTPUT_REMOTE_INPUT_4 = 39;
		public const int OUTPUT_FAILSAFE_TIME_4 = 40;
		public const int OUTPUT_FAILSAFE_STATE_4 = 41;
		public const int OUTPUT_ENABLED_5 = 42;
		public const int OUTPUT_REMOTE_ID_5 = 43;
		public const int OUTPUT_REMOTE_INPUT_5 = 44;
		public const int OUTPUT_FAILSAFE_TIME_5 = 45;
		public const int OUTPUT_FAILSAFE_STATE_5 = 46;
		public const int OUTPUT_ENABLED_6 = 47;
		public const int OUTPUT_REMOTE_ID_6 = 48;
		public const int OUTPUT_REMOTE_INPUT_6 = 49;
		public const int OUTPUT_FAILSAFE_TIME_6 = 50;
		public const int OUTPUT_FAILSAFE_STATE_6 = 51;
		public const int OUTPUT_ENABLED_7 = 52;
		public const int OUTPUT_REMOTE_ID_7 = 53;
		public const int OUTPUT_REMOTE_INPUT_7 = 54;
		public const int OUTPUT_FAILSAFE_TIME_7 = 55;
		public const int OUTPUT_FAILSAFE_STATE_7 = 56;
		public const int OUTPUT_ENABLED_8 = 57;
		public const int OUTPUT_REMOTE_ID_8 = 58;
		public const int OUTPUT_REMOTE_INPUT_8 = 59;
		public const int OUTPUT_FAILSAFE_TIME_8 = 60;
		public const int OUTPUT_FAILSAFE_STATE_8 = 61;

		/// <summary>
		/// Mode and RF settings continue directly after output 8's last register (61), filling 62
		/// through 65.
		/// </summary>
		public const int DIAGNOSTICS_MODE = 62;
		public const int OPERATION_MODE = 63;
		public const int RF_POWER = 64;
		public const int RF_HOP_TABLE = 65;

		/// <summary>
		/// Reserved slots fill 66 through 75 so the delay settings start at 76; numbering begins at
		/// 4, and the suffix is not the register offset (Reserved 4 is register 66).
		/// </summary>
		public const int RESERVED_4 = 66;
		public const int RESERVED_5 = 67;
		public const int RESERVED_6 = 68;
		public const int RESERVED_7 = 69;
		public const int RESERVED_8 = 70;
		public const int RESERVED_9 = 71;
		public const int RESERVED_10 = 72;
		public const int RESERVED_11 = 73;
		public const int RESERVED_12 = 74;
		public const int RESERVED_13 = 75;

		/// <summary>
		/// Delay blocks follow the same five-register stride as the output blocks: output n starts
		/// at 76 + 5*(n-1), with four time bytes then the mode. Output 8 starts at 76 + 35 = 111
		/// and ends at 115, the highest register in this table.
		/// </summary>
		public const int OUTPUT1_DELAY_TIME0 = 76;
		/// <summary>
		/// The delay time is stored as four separate registers labelled Byte 0 to Byte 3; any value
		/// spanning them has to be assembled from all four.
		/// </summary>
		public const int OUTPUT1_DELAY_TIME1 = 77;
		public const int OUTPUT1_DELAY_TIME2 = 78;
		public const int OUTPUT1_DELAY_TIME3 = 79;
		public const int OUTPUT1_DELAY_MODE = 80;

		public const int OUTPUT2_DELAY_TIME0 = 81;
		public const int OUTPUT2_DELAY_TIME1 = 82;
		public const int OUTPUT2_DELAY_TIME2 = 83;
		public const int OUTPUT2_DELAY_TIME3 = 84;
		public const int OUTPUT2_DELAY_MODE = 85;

		public const int OUTPUT3_DELAY_TIME0 = 86;
		public const int OUTPUT3_DELAY_TIME1 = 87;
		public const int OUTPUT3_DELAY_TIME2 = 88;
		public const int OUTPUT3_DELAY_TIME3 = 89;
		public const int OUTPUT3_DELAY_MODE = 90;

		public const int OUTPUT4_DELAY_TIME0 = 91;
		public const int OUTPUT4_DELAY_TIME1 = 92;
		public const int OUTPUT4_DELAY_TIME2 = 93;
		public const int OUTPUT4_DELAY_TIME3 = 94;
		public const int OUTPUT4_DELAY_MODE = 95;

		public const int OUTPUT5_DELAY_TIME0 = 96;
		public const int OUTPUT5_DELAY_TIME1 = 97;
		public const int OUTPUT5_DELAY_TIME2 = 98;
		public const int OUTPUT5_DELAY_TIME3 = 99;
		public const int OUTPUT5_DELAY_MODE = 100;

		public const int OUTPUT6_DELAY_TIME0 = 101;
		public const int OUTPUT6_DELAY_TIME1 = 102;
		public const int OUTPUT6_DELAY_TIME2 = 103;
		public const int OUTPUT6_DELAY_TIME3 = 104;
		public const int OUTPUT6_DELAY_MODE = 105;

		public const int OUTPUT7_DELAY_TIME0 = 106;
		public const int OUTPUT7_DELAY_TIME1 = 107;
		public const int OUTPUT7_DELAY_TIME2 = 108;
		public const int OUTPUT7_DELAY_TIME3 = 109;
		public const int OUTPUT7_DELAY_MODE = 110;

		public const int OUTPUT8_DELAY_TIME0 = 111;
		public const int OUTPUT8_DELAY_TIME1 = 112;
		public const int OUTPUT8_DELAY_TIME2 = 113;
		public const int OUTPUT8_DELAY_TIME3 = 114;
		public const int OUTPUT8_DELAY_MODE = 115;
		#region Private Fields

		/// <summary>
		/// Maps register number to label; SortedList keeps entries ordered by key, so enumeration
		/// yields registers in ascending order (12 through 115) regardless of insertion order.
		/// </summary>
		private System.Collections.SortedList _configValueNames;

		#endregion Private Fields

		#region Private Methods

		/// <summary>
		/// Builds the register-to-label table from scratch, replacing any earlier list.
		/// SortedList.Add throws ArgumentException on a duplicate key, so two constants sharing a
		/// number fail here at startup rather than silently hiding a label.
		/// </summary>
		private void initializeConfigValueNames()
		{
			_configValueNames = new System.Collections.SortedList();

			// Labels are display text only; the key must be the matching constant so lookups by
			// register number find the right text.
			_configValueNames.Add(UNIT_ID, "Unit ID");
			_configValueNames.Add(NETWORK_ID_HIGH, "Network ID High");
			_configValueNames.Add(NETWORK_ID_LOW, "Network ID Low");
			_configValueNames.Add(FREQUENCY_KEY, "Frequency Key");
			_configValueNames.Add(LOW_CURRENT_MODE, "Low Current Mode");
			_configValueNames.Add(LOW_LATENCY_MODE, "Low Latency Mode");
			_configValueNames.Add(SLAVE_REPEATER_MODE, "Slave Repeater Mode");
			_configValueNames.Add(RF_PERFORMANCE_MODE, "RF Performance Mode");

			_configValueNames.Add(INPUTS_ENABLED, "Inputs Enabled");
			_configValueNames.Add(OUTPUTS_ENABLED, "Outputs Enabled");
			_configValueNames.Add(OUTPUT_ENABLED_1, "Output 1 Enabled");
			_configValueNames.Add(OUTPUT_REMOTE_ID_1, "Output 1 Remote ID");
			// The "#" in the label is part of the displayed text.
			_configValueNames.Add(OUTPUT_REMOTE_INPUT_1, "Output 1 Remote Input #");
			_configValueNames.Add(OUTPUT_FAILSAFE_TIME_1, "Output 1 Failsafe Timeout");
			_configValueNames.Add(OUTPUT_FAILSAFE_STATE_1, "Output 1 Failsafe State");
			_configValueNames.Add(OUTPUT_ENABLED_2, "Output 2 Enabled");
			_configValueNames.Add(OUTPUT_REMOTE_ID_2, "Output 2 Remote ID");
			_configValueNames.Add(OUTPUT_REMOTE_INPUT_2, "Output 2 Remote Input #");
			_configValueNames.Add(OUTPUT_FAILSAFE_TIME_2, "Output 2 Failsafe Timeout");
			_configValueNames.Add(OUTPUT_FAILSAFE_STATE_2, "Output 2 Failsafe State");
			_configValueNames.Add(OUTPUT_ENABLED_3, "Output 3 Enabled");
			_configValueNames.Add(OUTPUT_REMOTE_ID_3, "Output 3 Remote ID");
			_configValueNames.Add(OUTPUT_REMOTE_INPUT_3, "Output 3 Remote Input #");
			_configValueNames.Add(OUTPUT_FAILSAFE_TIME_3, "Output 3 Failsafe Timeout");
			_configValueNames.Add(OUTPUT_FAILSAFE_STATE_3, "Output 3 Failsafe State");
			_configValueNames.Add(OUTPUT_ENABLED_4, "Output 4 Enabled");
			_configValueNames.Add(OUTPUT_REMOTE_ID_4, "Output 4 Remote ID");
			_configValueNames.Add(OUTPUT_REMOTE_INPUT_4, "Output 4 Remote Input #");
			_configValueNames.Add(OUTPUT_FAILSAFE_TIME_4, "Output 4 Failsafe Timeout");
			_configValueNames.Add(OUTPUT_FAILSAFE_STATE_4, "Output 4 Failsafe State");
			_configValueNames.Add(OUTPUT_ENABLED_5, "Output 5 Enabled");
			_configValueNames.Add(OUTPUT_REMOTE_ID_5, "Output 5 Remote ID");
			_configValueNames.Add(OUTPUT_REMOTE_INPUT_5, "Output 5 Remote Input #");
			_configValueNames.Add(OUTPUT_FAILSAFE_TIME_5, "Output 5 Failsafe Timeout");
			_configValueNames.Add(OUTPUT_FAILSAFE_STATE_5, "Output 5 Failsafe State");
			_configValueNames.Add(OUTPUT_ENABLED_6, "Output 6 Enabled");
			_configValueNames.Add(OUTPUT_REMOTE_ID_6, "Output 6 Remote ID");
			_configValueNames.Add(OUTPUT_REMOTE_INPUT_6, "Output 6 Remote Input #");
			_configValueNames.Add(OUTPUT_FAILSAFE_TIME_6, "Output 6 Failsafe Timeout");
			_configValueNames.Add(OUTPUT_FAILSAFE_STATE_6, "Output 6 Failsafe State");
			_configValueNames.Add(OUTPUT_ENABLED_7, "Output 7 Enabled");
			_configValueNames.Add(OUTPUT_REMOTE_ID_7, "Output 7 Remote ID");
			_configValueNames.Add(OUTPUT_REMOTE_INPUT_7, "Output 7 Remote Input #");
			_configValueNames.Add(OUTPUT_FAILSAFE_TIME_7, "Output 7 Failsafe Timeout");
			_configValueNames.Add(OUTPUT_FAILSAFE_STATE_7, "Output 7 Failsafe State");
			_configValueNames.Add(OUTPUT_ENABLED_8, "Output 8 Enabled");
			_configValueNames.Add(OUTPUT_REMOTE_ID_8, "Output 8 Remote ID");
			_configValueNames.Add(OUTPUT_REMOTE_INPUT_8, "Output 8 Remote Input #");
			_configValueNames.Add(OUTPUT_FAILSAFE_TIME_8, "Output 8 Failsafe Timeout");
			_configValueNames.Add(OUTPUT_FAILSAFE_STATE_8, "Output 8 Failsafe State");

			// Labels here are abbreviated ("Diag", "Xmit") and differ from the constant names;
			// searching for a setting by its label will not match the constant name.
			_configValueNames.Add(DIAGNOSTICS_MODE, "Diag Mode");
			_configValueNames.Add(OPERATION_MODE, "Operation Mode");
			_configValueNames.Add(RF_POWER, "RF Xmit Power");
			_configValueNames.Add(RF_HOP_TABLE, "RF Hop Table");

			_configValueNames.Add(RESERVED_4, "Reserved 4");
			_configValueNames.Add(RESERVED_5, "Reserved 5");
			_configValueNames.Add(RESERVED_6, "Reserved 6");
			_configValueNames.Add(RESERVED_7, "Reserved 7");
			_configValueNames.Add(RESERVED_8, "Reserved 8");
			_configValueNames.Add(RESERVED_9, "Reserved 9");
			_configValueNames.Add(RESERVED_10, "Reserved 10");
			_configValueNames.Add(RESERVED_11, "Reserved 11");
			_configValueNames.Add(RESERVED_12, "Reserved 12");
			_configValueNames.Add(RESERVED_13, "Reserved 13");

			// Every delay register gets its own label, so the four time bytes appear as four
			// separate entries when the list is shown.
			_configValueNames.Add(OUTPUT1_DELAY_TIME0, "Output 1 Delay Time Byte 0");
			_configValueNames.Add(OUTPUT1_DELAY_TIME1, "Output 1 Delay Time Byte 1");
			_configValueNames.Add(OUTPUT1_DELAY_TIME2, "Output 1 Delay Time Byte 2");
			_configValueNames.Add(OUTPUT1_DELAY_TIME3, "Output 1 Delay Time Byte 3");
			_configValueNames.Add(OUTPUT1_DELAY_MODE, "Output 1 Delay Mode");

			_configValueNames.Add(OUTPUT2_DELAY_TIME0, "Output 2 Delay Time Byte 0");
			_configValueNames.Add(OUTPUT2_DELAY_TIME1, "Output 2 Delay Time Byte 1");
			_configValueNames.Add(OUTPUT2_DELAY_TIME2, "Output 2 Delay Time Byte 2");
			_configValueNames.Add(OUTPUT2_DELAY_TIME3, "Output 2 Delay Time Byte 3");
			_configValueNames.Add(OUTPUT2_DELAY_MODE, "Output 2 Delay Mode");

			_configValueNames.Add(OUTPUT3_DELAY_TIME0, "Output 3 Delay Time Byte 0");
			_configValueNames.Add(OUTPUT3_DELAY_TIME1, "Output 3 Delay Time Byte 1");
			_configValueNames.Add(OUTPUT3_DELAY_TIME2, "Output 3 Delay Time Byte 2");
			_configValueNames.Add(OUTPUT3_DELAY_TIME3, "Output 3 Delay Time Byte 3");
			_configValueNames.Add(OUTPUT3_DELAY_MODE, "Output 3 Delay Mode");

			_configValueNames.Add(OUTPUT4_DELAY_TIME0, "Output 4 Delay Time Byte 0");
			_configValueNames.Add(OUTPUT4_DELAY_TIME1, "Output 4 Delay Time Byte 1");
			_configValueNames.Add(OUTPUT4_DELAY_TIME2, "Output 4 Delay Time Byte 2");
			_configValueNames.Add(OUTPUT4_DELAY_TIME3, "Output 4 Delay Time Byte 3");
			_configValueNames.Add(OUTPUT4_DELAY_MODE, "Output 4 Delay Mode");

			_configValueNames.Add(OUTPUT5_DELAY_TIME0, "Output 5 Delay Time Byte 0");
			_configValueNames.Add(OUTPUT5_DELAY_TIME1, "Output 5 Delay Time Byte 1");
			_configValueNames.Add(OUTPUT5_DELAY_TIME2, "Output 5 Delay Time Byte 2");
			_configValueNames.Add(OUTPUT5_DELAY_TIME3, "Output 5 Delay Time Byte 3");
			_configValueNames.Add(OUTPUT5_DELAY_MODE, "Output 5 Delay Mode");

			_configValueNames.Add(OUTPUT6_DELAY_TIME0, "Output 6 Delay Time Byte 0");
			_configValueNames.Add(OUTPUT6_DELAY_TIME1, "Output 6 Delay Time Byte 1");
			_configValueNames.Add(OUTPUT6_DELAY_TIME2, "Output 6 Delay Time Byte 2");
			_configValueNames.Add(OUTPUT6_DELAY_TIME3, "Output 6 Delay Time Byte 3");
			_configValueNames.Add(OUTPUT6_DELAY_MODE, "Output 6 Delay Mode");

			_configValueNames.Add(OUTPUT7_DELAY_TIME0, "Output 7 Delay Time Byte 0");
			_configValueNames.Add(OUTPUT7_DELAY_TIME1, "Output 7 Delay Time Byte 1");
			_configValueNames.Add(OUTPUT7_DELAY_TIME2, "Output 7 Delay Time Byte 2");
			_configValueNames.Add(OUTPUT7_DELAY_TIME3, "Output 7 Delay Time Byte 3");
			_configValueNames.Add(OUTPUT7_DELAY_MODE, "Output 7 Delay Mode");

			_configValueNames.Add(OUTPUT8_DELAY_TIME0, "Output 8 Delay Time Byte 0");
			_configValueNames.Add(OUTPUT8_DELAY_TIME1, "Output 8 Delay Time Byte 1");
			_configValueNames.Add(OUTPUT8_DELAY_TIME2, "Output 8 Delay Time Byte 2");
			_configValueNames.Add(OUTPUT8_DELAY_TIME3, "Output 8 Delay Time Byte 3");
			_configValueNames.Add(OUTPUT8_DELAY_MODE, "Output 8 Delay Mode");

		}

		#endregion Private Methods
	}
}
