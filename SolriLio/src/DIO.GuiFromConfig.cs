/*
 * Copies the settings held in _configValues into this control's combo boxes, check boxes and text
 * boxes, one setting after another, and writes nothing back. Each combo box is first emptied, then
 * given its fixed list of choices, and only then has its selection set, because a selection index
 * must point at an item that already exists. Most stored bytes are used directly as list indexes.
 * The remote input numbers are shifted down by one, the failsafe timeouts are matched by value,
 * and the network ID and delay times are built from several bytes each. The operation mode is
 * handled first and picks which of two mode-specific setup methods runs before the remaining
 * controls are filled.
 */
using System;
using System.Windows.Forms;

using NorlavikCommon;

namespace SolriLio
{
    public partial class DIO : RadioConfigControl
    {
        /// <summary>
        /// Reads one stored byte per control in a fixed order. If a stored value falls outside a
        /// combo box's list, that SelectedIndex assignment throws ArgumentOutOfRangeException and
        /// ends the method. Controls filled before that point keep their new contents, and controls
        /// after it are left as they were.
        /// </summary>
        private void updateGuiFromConfig()
        {
            // Progress trace to standard output only; it does not change any control.
            System.Console.WriteLine("++++Inside updateGuiFromConfig()");
            // Clearing first keeps the list at exactly two items when the method runs again, so
            // calling it twice does not append duplicate choices. Clear also resets SelectedIndex
            // to -1 until it is assigned below.
            this.comboBox_operationMode.Items.Clear();
            this.comboBox_operationMode.Items.Add("PEER");
            this.comboBox_operationMode.Items.Add("MODBUS");
            // The two items set the mapping: 0 = PEER and 1 = MODBUS. A stored value of 2 or more
            // throws here, so when this line succeeds, one of the two branches below always runs.
            // Assigning SelectedIndex can raise SelectedIndexChanged for any handler attached to
            // this combo box.
            this.comboBox_operationMode.SelectedIndex = (byte)this._configValues[OPERATION_MODE];

            // Testing SelectedIndex gives the same result as testing the stored byte, since the
            // assignment above has just made them equal.
            if (this.comboBox_operationMode.SelectedIndex == 0)
            {
                this.configureGUIforPEERMode();
            }
            else if (this.comboBox_operationMode.SelectedIndex == 1)
            {
                this.configureGUIforMODBUSMode();
            }
            
            // Emptied before refilling so that repeated calls do not grow the list past 256
            // entries.
            this.comboBox_unitID.Items.Clear();
            // Items 0 to 255 are added as ints, so index i shows the number i and any byte value
            // is in range. For example, a stored unit ID of 37 selects index 37, which displays
            // 37.
            for (int i = 0; i < 256; i++)
            {
                this.comboBox_unitID.Items.Add(i);
            }
            this.comboBox_unitID.SelectedIndex = (byte)this._configValues[UNIT_ID];
            
            this.comboBox_freqKey.Items.Clear();
            // Keys 0 to 15 are listed, so a stored key of 16 or more throws
            // ArgumentOutOfRangeException when assigned below.
            for (int i = 0; i < 16; i++)
            {
                // Each item is the key number itself, so the selected index and the shown key are
                // the same value.
                this.comboBox_freqKey.Items.Add(i);
            }
            this.comboBox_freqKey.SelectedIndex = (byte)this._configValues[FREQUENCY_KEY];
            
            // The two stored bytes are joined high byte first into one number from 0 to 65535. For
            // example, a high byte of 18 and a low byte of 52 give 18 × 256 + 52 = 4660, which is
            // shown as the text "4660". The text box is only written here, not checked.
            this.textBox_networkID.Text = (((byte)this._configValues[NETWORK_ID_HIGH] * 256) + (byte)this._configValues[NETWORK_ID_LOW]).ToString();
            
            // Emptied before refilling so that a second call still leaves exactly two choices.
            this.comboBox_inputsEnabledDisabled.Items.Clear();
            this.comboBox_inputsEnabledDisabled.Items.Add("Disabled");
            this.comboBox_inputsEnabledDisabled.Items.Add("Enabled");
            // Index 0 is Disabled and index 1 is Enabled. A stored 2 or more throws.
            this.comboBox_inputsEnabledDisabled.SelectedIndex = (byte)this._configValues[INPUTS_ENABLED];
           
            // Only an exact 1 checks the box. A stored 0 and every other value, such as 2 or 255,
            // leave it unchecked. The next three flags use the same test.
            this.checkBox_slaveRepeaterMode.Checked = ((byte)this._configValues[SLAVE_REPEATER_MODE] == 1);
            this.checkBox_lowCurrentMode.Checked = ((byte)this._configValues[LOW_CURRENT_MODE] == 1);
            this.checkBox_lowLatencyMode.Checked = ((byte)this._configValues[LOW_LATENCY_MODE] == 1);
            this.checkBox_rfPerformanceMode.Checked = ((byte)this._configValues[RF_PERFORMANCE_MODE] == 1);
                        
            // Uses the same rule as the mode flags above: checked only for a stored 1.
            this.checkBox_diagnostics.Checked = ((byte)this._configValues[DIAGNOSTICS_MODE] == 1);
            
            // All eight remote ID lists are emptied together so that the shared fill loop below
            // starts each from zero items.
            this.comboBox_remoteID_1.Items.Clear();
            this.comboBox_remoteID_2.Items.Clear();
            this.comboBox_remoteID_3.Items.Clear();
            this.comboBox_remoteID_4.Items.Clear();
            this.comboBox_remoteID_5.Items.Clear();
            this.comboBox_remoteID_6.Items.Clear();
            this.comboBox_remoteID_7.Items.Clear();
            this.comboBox_remoteID_8.Items.Clear();
            
            // A single loop fills all eight boxes, so each one holds the same 256 entries, 0 to
            // 255, in the same order.
            for (int i = 0; i < 256; i++)
            {
                this.comboBox_remoteID_1.Items.Add(i);
                this.comboBox_remoteID_2.Items.Add(i);
                this.comboBox_remoteID_3.Items.Add(i);
                this.comboBox_remoteID_4.Items.Add(i);
                this.comboBox_remoteID_5.Items.Add(i);
                this.comboBox_remoteID_6.Items.Add(i);
                this.comboBox_remoteID_7.Items.Add(i);
                this.comboBox_remoteID_8.Items.Add(i);
            }
            // As with the unit ID, index equals value, so every stored byte selects an existing
            // item. A stored 200 selects the entry 200.
            this.comboBox_remoteID_1.SelectedIndex = (byte)this._configValues[OUTPUT_REMOTE_ID_1];
            this.comboBox_remoteID_2.SelectedIndex = (byte)this._configValues[OUTPUT_REMOTE_ID_2];
            this.comboBox_remoteID_3.SelectedIndex = (byte)this._configValues[OUTPUT_REMOTE_ID_3];
            this.comboBox_remoteID_4.SelectedIndex = (byte)this._configValues[OUTPUT_REMOTE_ID_4];
            this.comboBox_remoteID_5.SelectedIndex = (byte)this._configValues[OUTPUT_REMOTE_ID_5];
            this.comboBox_remoteID_6.SelectedIndex = (byte)this._configValues[OUTPUT_REMOTE_ID_6];
            this.comboBox_remoteID_7.SelectedIndex = (byte)this._configValues[OUTPUT_REMOTE_ID_7];
            this.comboBox_remoteID_8.SelectedIndex = (byte)this._configValues[OUTPUT_REMOTE_ID_8];
            
            // Emptied together so that the shared loop below adds exactly eight entries to each
            // box.
            this.comboBox_remoteInput_1.Items.Clear();
            this.comboBox_remoteInput_2.Items.Clear();
            this.comboBox_remoteInput_3.Items.Clear();
            this.comboBox_remoteInput_4.Items.Clear();
            this.comboBox_remoteInput_5.Items.Clear();
            this.comboBox_remoteInput_6.Items.Clear();
            this.comboBox_remoteInput_7.Items.Clear();
            this.comboBox_remoteInput_8.Items.Clear();
            
            // The entries are 1 to 8 rather than 0 to 7, so the stored input numbers are read as
            // counting from one.
            for (int i = 0; i < 8; i++)
            {
                this.comboBox_remoteInput_1.Items.Add(i + 1);
                this.comboBox_remoteInput_2.Items.Add(i + 1);
                this.comboBox_remoteInput_3.Items.Add(i + 1);
                this.comboBox_remoteInput_4.Items.Add(i + 1);
                this.comboBox_remoteInput_5.Items.Add(i + 1);
                this.comboBox_remoteInput_6.Items.Add(i + 1);
                this.comboBox_remoteInput_7.Items.Add(i + 1);
                this.comboBox_remoteInput_8.Items.Add(i + 1);
            }
            // Subtracting one turns the stored input number into an index. A stored 3 selects
            // index 2, which shows 3. A stored 0 gives -1, which leaves no item selected, and a
            // stored 9 or more throws.
            this.comboBox_remoteInput_1.SelectedIndex = (byte)this._configValues[OUTPUT_REMOTE_INPUT_1] - 1;
            this.comboBox_remoteInput_2.SelectedIndex = (byte)this._configValues[OUTPUT_REMOTE_INPUT_2] - 1;
            this.comboBox_remoteInput_3.SelectedIndex = (byte)this._configValues[OUTPUT_REMOTE_INPUT_3] - 1;
            this.comboBox_remoteInput_4.SelectedIndex = (byte)this._configValues[OUTPUT_REMOTE_INPUT_4] - 1;
            this.comboBox_remoteInput_5.SelectedIndex = (byte)this._configValues[OUTPUT_REMOTE_INPUT_5] - 1;
            this.comboBox_remoteInput_6.SelectedIndex = (byte)this._configValues[OUTPUT_REMOTE_INPUT_6] - 1;
            this.comboBox_remoteInput_7.SelectedIndex = (byte)this._configValues[OUTPUT_REMOTE_INPUT_7] - 1;
            this.comboBox_remoteInput_8.SelectedIndex = (byte)this._configValues[OUTPUT_REMOTE_INPUT_8] - 1;
            
            // Clearing all eight first also sets each selection to -1. That value stays in place
            // if the matching loop below finds no item.
            this.comboBox_failsafeTimeout_1.Items.Clear();
            this.comboBox_failsafeTimeout_2.Items.Clear();
            this.comboBox_failsafeTimeout_3.Items.Clear();
            this.comboBox_failsafeTimeout_4.Items.Clear();
            this.comboBox_failsafeTimeout_5.Items.Clear();
            this.comboBox_failsafeTimeout_6.Items.Clear();
            this.comboBox_failsafeTimeout_7.Items.Clear();
            this.comboBox_failsafeTimeout_8.Items.Clear();

            // Each ChangeItem pairs display text with an IntValue, and the text is always the
            // IntValue times 100, so a stored 30 is shown as "3000". The six choices run from the
            // largest value to the smallest.
            this.comboBox_failsafeTimeout_1.Items.Add(new ChangeItem("10000", 100));
            this.comboBox_failsafeTimeout_1.Items.Add(new ChangeItem("5000", 50));
            this.comboBox_failsafeTimeout_1.Items.Add(new ChangeItem("3000", 30));
            this.comboBox_failsafeTimeout_1.Items.Add(new ChangeItem("1000", 10));
            this.comboBox_failsafeTimeout_1.Items.Add(new ChangeItem("500", 5));
            this.comboBox_failsafeTimeout_1.Items.Add(new ChangeItem("100", 1));
            // The selection is found by comparing each item's IntValue with the stored byte, not
            // by using the byte as an index, because the stored codes are 100, 50, 30, 10, 5 and 1
            // rather than 0 to 5. For example, a stored 10 matches index 3, which shows "1000".
            // The loop does not stop at a match, but the six codes differ, so at most one item is
            // selected. A stored value outside those six leaves the box showing nothing.
            for (int i = 0; i < this.comboBox_failsafeTimeout_1.Items.Count; i++)
            {
                if (((ChangeItem)this.comboBox_failsafeTimeout_1.Items[i]).IntValue == (byte)this._configValues[OUTPUT_FAILSAFE_TIME_1])
                {
                    this.comboBox_failsafeTimeout_1.SelectedIndex = i;
                    
                }
            }
            // Outputs 2 to 8 repeat the same six items in the same order. Each box is matched
            // against its own stored timeout byte, so the code meanings agree across all outputs.
            this.comboBox_failsafeTimeout_2.Items.Add(new ChangeItem("10000", 100));
            this.comboBox_failsafeTimeout_2.Items.Add(new ChangeItem("5000", 50));
            this.comboBox_failsafeTimeout_2.Items.Add(new ChangeItem("3000", 30));
            this.comboBox_failsafeTimeout_2.Items.Add(new ChangeItem("1000", 10));
            this.comboBox_failsafeTimeout_2.Items.Add(new ChangeItem("500", 5));
            this.comboBox_failsafeTimeout_2.Items.Add(new ChangeItem("100", 1));
            for (int i = 0; i < this.comboBox_failsafeTimeout_2.Items.Count; i++)
            {
                if (((ChangeItem)this.comboBox_failsafeTimeout_2.Items[i]).IntValue == (byte)this._configValues[OUTPUT_FAILSAFE_TIME_2])
                {
                    this.comboBox_failsafeTimeout_2.SelectedIndex = i;
                    
                }
            }
            this.comboBox_failsafeTimeout_3.Items.Add(new ChangeItem("10000", 100));
            this.comboBox_failsafeTimeout_3.Items.Add(new ChangeItem("5000", 50));
            this.comboBox_failsafeTimeout_3.Items.Add(new ChangeItem("3000", 30));
            this.comboBox_failsafeTimeout_3.Items.Add(new ChangeItem("1000", 10));
            this.comboBox_failsafeTimeout_3.Items.Add(new ChangeItem("500", 5));
            this.comboBox_failsafeTimeout_3.Items.Add(new ChangeItem("100", 1));
            for (int i = 0; i < this.comboBox_failsafeTimeout_3.Items.Count; i++)
            {
                if (((ChangeItem)this.comboBox_failsafeTimeout_3.Items[i]).IntValue == (byte)this._configValues[OUTPUT_FAILSAFE_TIME_3])
                {
                    this.comboBox_failsafeTimeout_3.SelectedIndex = i;
                    
                }
            }
            this.comboBox_failsafeTimeout_4.Items.Add(new ChangeItem("10000", 100));
            this.comboBox_failsafeTimeout_4.Items.Add(new ChangeItem("5000", 50));
            this.comboBox_failsafeTimeout_4.Items.Add(new ChangeItem("3000", 30));
            this.comboBox_failsafeTimeout_4.Items.Add(new ChangeItem("1000", 10));
            this.comboBox_failsafeTimeout_4.Items.Add(new ChangeItem("500", 5));
            this.comboBox_failsafeTimeout_4.Items.Add(new ChangeItem("100", 1));
            for (int i = 0; i < this.comboBox_failsafeTimeout_4.Items.Count; i++)
            {
                if (((ChangeItem)this.comboBox_failsafeTimeout_4.Items[i]).IntValue == (byte)this._configValues[OUTPUT_FAILSAFE_TIME_4])
                {
                    this.comboBox_failsafeTimeout_4.SelectedIndex = i;
                    
                }
            }
            this.comboBox_failsafeTimeout_5.Items.Add(new ChangeItem("10000", 100));
            this.comboBox_failsafeTimeout_5.Items.Add(new ChangeItem("5000", 50));
            this.comboBox_failsafeTimeout_5.Items.Add(new ChangeItem("3000", 30));
            this.comboBox_failsafeTimeout_5.Items.Add(new ChangeItem("1000", 10));
            this.comboBox_failsafeTimeout_5.Items.Add(new ChangeItem("500", 5));
            this.comboBox_failsafeTimeout_5.Items.Add(new ChangeItem("100", 1));
            for (int i = 0; i < this.comboBox_failsafeTimeout_5.Items.Count; i++)
            {
                if (((ChangeItem)this.comboBox_failsafeTimeout_5.Items[i]).IntValue == (byte)this._configValues[OUTPUT_FAILSAFE_TIME_5])
                {
                    this.comboBox_failsafeTimeout_5.SelectedIndex = i;
                    
                }
            }
            this.comboBox_failsafeTimeout_6.Items.Add(new ChangeItem("10000", 100));
            this.comboBox_failsafeTimeout_6.Items.Add(new ChangeItem("5000", 50));
            this.comboBox_failsafeTimeout_6.Items.Add(new ChangeItem("3000", 30));
            this.comboBox_failsafeTimeout_6.Items.Add(new ChangeItem("1000", 10));
            this.comboBox_failsafeTimeout_6.Items.Add(new ChangeItem("500", 5));
            this.comboBox_failsafeTimeout_6.Items.Add(new ChangeItem("100", 1));
            for (int i = 0; i < this.comboBox_failsafeTimeout_6.Items.Count; i++)
            {
                if (((ChangeItem)this.comboBox_failsafeTimeout_6.Items[i]).IntValue == (byte)this._configValues[OUTPUT_FAILSAFE_TIME_6])
                {
                    this.comboBox_failsafeTimeout_6.SelectedIndex = i;
                    
                }
            }
            this.comboBox_failsafeTimeout_7.Items.Add(new ChangeItem("10000", 100));
            this.comboBox_failsafeTimeout_7.Items.Add(new ChangeItem("5000", 50));
            this.comboBox_failsafeTimeout_7.Items.Add(new ChangeItem("3000", 30));
            this.comboBox_failsafeTimeout_7.Items.Add(new ChangeItem("1000", 10));
            this.comboBox_failsafeTimeout_7.Items.Add(new ChangeItem("500", 5));
            this.comboBox_failsafeTimeout_7.Items.Add(new ChangeItem("100", 1));
            for (int i = 0; i < this.comboBox_failsafeTimeout_7.Items.Count; i++)
            {
                if (((ChangeItem)this.comboBox_failsafeTimeout_7.Items[i]).IntValue == (byte)this._configValues[OUTPUT_FAILSAFE_TIME_7])
                {
                    this.comboBox_failsafeTimeout_7.SelectedIndex = i;
                    
                }
            }
            this.comboBox_failsafeTimeout_8.Items.Add(new ChangeItem("10000", 100));
            this.comboBox_failsafeTimeout_8.Items.Add(new ChangeItem("5000", 50));
            this.comboBox_failsafeTimeout_8.Items.Add(new ChangeItem("3000", 30));
            this.comboBox_failsafeTimeout_8.Items.Add(new ChangeItem("1000", 10));
            this.comboBox_failsafeTimeout_8.Items.Add(new ChangeItem("500", 5));
            this.comboBox_failsafeTimeout_8.Items.Add(new ChangeItem("100", 1));
            for (int i = 0; i < this.comboBox_failsafeTimeout_8.Items.Count; i++)
            {
                if (((ChangeItem)this.comboBox_failsafeTimeout_8.Items[i]).IntValue == (byte)this._configValues[OUTPUT_FAILSAFE_TIME_8])
                {
                    this.comboBox_failsafeTimeout_8.SelectedIndex = i;
                    
                }
            }

            // Emptied before the four state choices are added so that repeated calls keep each
            // list at four items.
            this.comboBox_failsafeState_1.Items.Clear();
            this.comboBox_failsafeState_2.Items.Clear();
            this.comboBox_failsafeState_3.Items.Clear();
            this.comboBox_failsafeState_4.Items.Clear();
            this.comboBox_failsafeState_5.Items.Clear();
            this.comboBox_failsafeState_6.Items.Clear();
            this.comboBox_failsafeState_7.Items.Clear();
            this.comboBox_failsafeState_8.Items.Clear();

            // The order of the items defines the stored code: 0 = Last, 1 = On, 2 = Off, 3 =
            // Flash. A stored 2 shows Off, and a stored 4 or more throws.
            this.comboBox_failsafeState_1.Items.Add("Last");
            this.comboBox_failsafeState_1.Items.Add("On");
            this.comboBox_failsafeState_1.Items.Add("Off");
            this.comboBox_failsafeState_1.Items.Add("Flash");
            this.comboBox_failsafeState_1.SelectedIndex = (byte)this._configValues[OUTPUT_FAILSAFE_STATE_1];
            
            // Every remaining output gets the same four choices in the same order, so a given
            // stored code means the same state on all eight outputs.
            this.comboBox_failsafeState_2.Items.Add("Last");
            this.comboBox_failsafeState_2.Items.Add("On");
            this.comboBox_failsafeState_2.Items.Add("Off");
            this.comboBox_failsafeState_2.Items.Add("Flash");
            this.comboBox_failsafeState_2.SelectedIndex = (byte)this._configValues[OUTPUT_FAILSAFE_STATE_2];

            this.comboBox_failsafeState_3.Items.Add("Last");
            this.comboBox_failsafeState_3.Items.Add("On");
            this.comboBox_failsafeState_3.Items.Add("Off");
            this.comboBox_failsafeState_3.Items.Add("Flash");
            this.comboBox_failsafeState_3.SelectedIndex = (byte)this._configValues[OUTPUT_FAILSAFE_STATE_3];

            this.comboBox_failsafeState_4.Items.Add("Last");
            this.comboBox_failsafeState_4.Items.Add("On");
            this.comboBox_failsafeState_4.Items.Add("Off");
            this.comboBox_failsafeState_4.Items.Add("Flash");
            this.comboBox_failsafeState_4.SelectedIndex = (byte)this._configValues[OUTPUT_FAILSAFE_STATE_4];

            this.comboBox_failsafeState_5.Items.Add("Last");
            this.comboBox_failsafeState_5.Items.Add("On");
            this.comboBox_failsafeState_5.Items.Add("Off");
            this.comboBox_failsafeState_5.Items.Add("Flash");
            this.comboBox_failsafeState_5.SelectedIndex = (byte)this._configValues[OUTPUT_FAILSAFE_STATE_5];

            this.comboBox_failsafeState_6.Items.Add("Last");
            this.comboBox_failsafeState_6.Items.Add("On");
            this.comboBox_failsafeState_6.Items.Add("Off");
            this.comboBox_failsafeState_6.Items.Add("Flash");
            this.comboBox_failsafeState_6.SelectedIndex = (byte)this._configValues[OUTPUT_FAILSAFE_STATE_6];

            this.comboBox_failsafeState_7.Items.Add("Last");
            this.comboBox_failsafeState_7.Items.Add("On");
            this.comboBox_failsafeState_7.Items.Add("Off");
            this.comboBox_failsafeState_7.Items.Add("Flash");
            this.comboBox_failsafeState_7.SelectedIndex = (byte)this._configValues[OUTPUT_FAILSAFE_STATE_7];

            this.comboBox_failsafeState_8.Items.Add("Last");
            this.comboBox_failsafeState_8.Items.Add("On");
            this.comboBox_failsafeState_8.Items.Add("Off");
            this.comboBox_failsafeState_8.Items.Add("Flash");
            this.comboBox_failsafeState_8.SelectedIndex = (byte)this._configValues[OUTPUT_FAILSAFE_STATE_8];

            // Emptied so that each delay mode list ends up with exactly the two choices added
            // below.
            this.comboBox_delayMode1.Items.Clear();
            this.comboBox_delayMode2.Items.Clear();
            this.comboBox_delayMode3.Items.Clear();
            this.comboBox_delayMode4.Items.Clear();
            this.comboBox_delayMode5.Items.Clear();
            this.comboBox_delayMode6.Items.Clear();
            this.comboBox_delayMode7.Items.Clear();
            this.comboBox_delayMode8.Items.Clear();

            
            // Console traces like this one only report progress and have no effect on the
            // controls.
            System.Console.WriteLine("+_+_+_+ About to process the outputs reserved0 parameters");

            
            // The two entries fix the stored delay mode codes for every output: 0 = Fixed and 1 =
            // Cancellable.
            this.comboBox_delayMode1.Items.Add("Fixed");
            this.comboBox_delayMode1.Items.Add("Cancellable");
                       
            this.comboBox_delayMode2.Items.Add("Fixed");
            this.comboBox_delayMode2.Items.Add("Cancellable");

            this.comboBox_delayMode3.Items.Add("Fixed");
            this.comboBox_delayMode3.Items.Add("Cancellable");
            
            this.comboBox_delayMode4.Items.Add("Fixed");
            this.comboBox_delayMode4.Items.Add("Cancellable");
            
            this.comboBox_delayMode5.Items.Add("Fixed");
            this.comboBox_delayMode5.Items.Add("Cancellable");
            
            this.comboBox_delayMode6.Items.Add("Fixed");
            this.comboBox_delayMode6.Items.Add("Cancellable");
 
            this.comboBox_delayMode7.Items.Add("Fixed");
            this.comboBox_delayMode7.Items.Add("Cancellable");
            
            this.comboBox_delayMode8.Items.Add("Fixed");
            this.comboBox_delayMode8.Items.Add("Cancellable");

            System.Console.WriteLine("------------->About to process assigned the selected indexes for the Delay Mode Parameter");
            for (int i = 0; i < 8; i++)
            {
                System.Console.WriteLine("Output q");
            }


            // These selections are set only after all eight lists are filled, so each index has an
            // item to point at. A stored delay mode of 2 or more throws.
            this.comboBox_delayMode1.SelectedIndex = (byte)this._configValues[OUTPUT1_DELAY_MODE];
            this.comboBox_delayMode2.SelectedIndex = (byte)this._configValues[OUTPUT2_DELAY_MODE];
            this.comboBox_delayMode3.SelectedIndex = (byte)this._configValues[OUTPUT3_DELAY_MODE];
            this.comboBox_delayMode4.SelectedIndex = (byte)this._configValues[OUTPUT4_DELAY_MODE];
            this.comboBox_delayMode5.SelectedIndex = (byte)this._configValues[OUTPUT5_DELAY_MODE];
            this.comboBox_delayMode6.SelectedIndex = (byte)this._configValues[OUTPUT6_DELAY_MODE];
            this.comboBox_delayMode7.SelectedIndex = (byte)this._configValues[OUTPUT7_DELAY_MODE];
            this.comboBox_delayMode8.SelectedIndex = (byte)this._configValues[OUTPUT8_DELAY_MODE];
                        
            System.Console.WriteLine(")))))))About to process the delay times");
            
            // Each output's delay comes from four stored bytes, TIME0 to TIME3, passed in that
            // order to convertOutputDelayBytes. That method decides how the bytes combine. Its
            // result is shown through ToString, so the text box holds whatever that conversion
            // formats.
            this.textBox_turnOffDelay1.Text = convertOutputDelayBytes((byte)this._configValues[OUTPUT1_DELAY_TIME0], (byte)this._configValues[OUTPUT1_DELAY_TIME1], (byte)this._configValues[OUTPUT1_DELAY_TIME2], (byte)this._configValues[OUTPUT1_DELAY_TIME3]).ToString();
            this.textBox_turnOffDelay2.Text = convertOutputDelayBytes((byte)this._configValues[OUTPUT2_DELAY_TIME0], (byte)this._configValues[OUTPUT2_DELAY_TIME1], (byte)this._configValues[OUTPUT2_DELAY_TIME2], (byte)this._configValues[OUTPUT2_DELAY_TIME3]).ToString();
            this.textBox_turnOffDelay3.Text = convertOutputDelayBytes((byte)this._configValues[OUTPUT3_DELAY_TIME0], (byte)this._configValues[OUTPUT3_DELAY_TIME1], (byte)this._configValues[OUTPUT3_DELAY_TIME2], (byte)this._configValues[OUTPUT3_DELAY_TIME3]).ToString();
            this.textBox_turnOffDelay4.Text = convertOutputDelayBytes((byte)this._configValues[OUTPUT4_DELAY_TIME0], (byte)this._configValues[OUTPUT4_DELAY_TIME1], (byte)this._configValues[OUTPUT4_DELAY_TIME2], (byte)this._configValues[OUTPUT4_DELAY_TIME3]).ToString();
            this.textBox_turnOffDelay5.Text = convertOutputDelayBytes((byte)this._configValues[OUTPUT5_DELAY_TIME0], (byte)this._configValues[OUTPUT5_DELAY_TIME1], (byte)this._configValues[OUTPUT5_DELAY_TIME2], (byte)this._configValues[OUTPUT5_DELAY_TIME3]).ToString();
            this.textBox_turnOffDelay6.Text = convertOutputDelayBytes((byte)this._configValues[OUTPUT6_DELAY_TIME0], (byte)this._configValues[OUTPUT6_DELAY_TIME1], (byte)this._configValues[OUTPUT6_DELAY_TIME2], (byte)this._configValues[OUTPUT6_DELAY_TIME3]).ToString();
            this.textBox_turnOffDelay7.Text = convertOutputDelayBytes((byte)this._configValues[OUTPUT7_DELAY_TIME0], (byte)this._configValues[OUTPUT7_DELAY_TIME1], (byte)this._configValues[OUTPUT7_DELAY_TIME2], (byte)this._configValues[OUTPUT7_DELAY_TIME3]).ToString();
            // The eighth output follows the same pattern. After this line every control named
            // above has been refilled, and the text boxes are only written here, not parsed or
            // checked.
            this.textBox_turnOffDelay8.Text = convertOutputDelayBytes((byte)this._configValues[OUTPUT8_DELAY_TIME0], (byte)this._configValues[OUTPUT8_DELAY_TIME1], (byte)this._configValues[OUTPUT8_DELAY_TIME2], (byte)this._configValues[OUTPUT8_DELAY_TIME3]).ToString();
        }
   }
}
