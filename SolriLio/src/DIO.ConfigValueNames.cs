/*
 * Builds the table that pairs each configuration value identifier of the DIO control with a
 * readable label. One private method creates a fresh sorted list, stores it in the shared
 * _configValueNames field and fills it with one entry per identifier. The entries cover the radio
 * network settings, the input and output enables, eight blocks of per-output settings, diagnostic
 * and RF settings, reserved slots, and four delay bytes plus a delay mode for each of the eight
 * outputs. Because the list is sorted by key, code that walks it later sees the entries in key
 * order, not in the order they are added here.
 */
#region Using directives

using System;
using SerialNET;


#endregion

namespace SolriLio
{
	public partial class DIO : RadioConfigControl
	{
		#region Private Methods

		/// <summary>
		/// Fills _configValueNames from scratch. Any code that reads labels from that field sees
		/// null or the old table until this has run.
		/// </summary>
		private void initializeConfigValueNames()
		{
			// A new list is built on every call instead of clearing the old one, so calling this
			// twice does not re-add existing keys into the same list. SortedList uses the default
			// comparer, so every key added below must be comparable with every other key, and none
			// may be null.
			_configValueNames = new System.Collections.SortedList();

			// SortedList.Add throws an ArgumentException if a key is already present, so each
			// identifier constant used here must be distinct from all the others. Adding a
			// constant that shares a value with an existing one would stop initialization at that
			// line.
			_configValueNames.Add(UNIT_ID, "Unit ID");
			_configValueNames.Add(NETWORK_ID_HIGH, "Network ID High");
			_configValueNames.Add(NETWORK_ID_LOW, "Network ID Low");
			_configValueNames.Add(FREQUENCY_KEY, "Frequency Key");
			_configValueNames.Add(LOW_CURRENT_MODE, "Low Current Mode");
			_configValueNames.Add(LOW_LATENCY_MODE, "Low Latency Mode");
			_configValueNames.Add(SLAVE_REPEATER_MODE, "Slave Repeater Mode");
			_configValueNames.Add(RF_PERFORMANCE_MODE, "RF Performance Mode");

			// The two general enables come before the per-output groups. Each group below adds
			// five entries for one output: enabled flag, remote ID, remote input number, failsafe
			// timeout and failsafe state.
			_configValueNames.Add(INPUTS_ENABLED, "Inputs Enabled");
			_configValueNames.Add(OUTPUTS_ENABLED, "Outputs Enabled");
			// The output number appears both in the constant suffix and in the label text. When
			// copying a group for a new output, both must change together, or two labels will
			// describe the same output.
			_configValueNames.Add(OUTPUT_ENABLED_1, "Output 1 Enabled");
			_configValueNames.Add(OUTPUT_REMOTE_ID_1, "Output 1 Remote ID");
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

			// The diagnostic, operation, RF power and hop table entries are added after the output
			// groups, but their place in the list depends only on their key values.
			_configValueNames.Add(DIAGNOSTICS_MODE, "Diag Mode");
			_configValueNames.Add(OPERATION_MODE, "Operation Mode");
			_configValueNames.Add(RF_POWER, "RF Xmit Power");
			_configValueNames.Add(RF_HOP_TABLE, "RF Hop Table");

			// The reserved slots start at 4, matching the constants as they are named here. Each
			// still needs its own entry with a distinct key, so the rule against duplicate keys
			// applies to them as well.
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

			// Each output's delay time is listed as four separate entries, bytes 0 through 3,
			// followed by a delay mode entry. The table only names the bytes and does not say how
			// they combine into one time.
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

			// The last block repeats the delay pattern for output 8, so outputs 1 through 8 each
			// have the same five delay entries as the blocks above.
			_configValueNames.Add(OUTPUT8_DELAY_TIME0, "Output 8 Delay Time Byte 0");
			_configValueNames.Add(OUTPUT8_DELAY_TIME1, "Output 8 Delay Time Byte 1");
			_configValueNames.Add(OUTPUT8_DELAY_TIME2, "Output 8 Delay Time Byte 2");
			_configValueNames.Add(OUTPUT8_DELAY_TIME3, "Output 8 Delay Time Byte 3");
			_configValueNames.Add(OUTPUT8_DELAY_MODE, "Output 8 Delay Mode");

		}

		#endregion Private Methods
	}
}
