/*
 * Event handlers and helpers for the DIO radio configuration form keep mutually exclusive mode
 * checkboxes and the unit ID consistent, switch controls on and off for PEER and MODBUS operation,
 * attach tooltips, and cut a configuration packet down with a fresh checksum. Each validating
 * handler ends by calling makeDirty, which sets the shared _dirty flag that makeClean clears. A
 * rejected change is undone by writing the control's property back, which raises the same event
 * again, so handlers are re-entered with the reverted value. The unit ID handler keeps _lastUnitID
 * as the last accepted index for rollback and reads comboBox_operationMode, so the operation mode
 * must already be updated whenever the unit ID is changed in code.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.XPath;
using NorlavikCommon;

namespace SolriLio
{
	public partial class DIO : RadioConfigControl
	{
		/// <summary>
		/// Refuses slave repeater mode while low latency mode is on or the unit ID index is 0.
		/// Unchecking the box here raises CheckedChanged again; that nested call skips the checks
		/// because Checked is now false and just calls makeDirty, after which this call also
		/// reaches makeDirty. Turning the box off is never blocked.
		/// </summary>
		private void checkBox_slaveRepeaterMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox_slaveRepeaterMode.Checked) {
				// low latency mode incompatible with slave repeater mode
				if (checkBox_lowLatencyMode.Checked) {
					CodeProject.Dialog.MsgBox.Show(this, "Low Latency Mode must be disabled before enabling\n\rSlave Repeater Mode.  Please disable Low Latency\n\rMode before continuing.", "Incompatible", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					// disable slave repeater mode
					checkBox_slaveRepeaterMode.Checked = false;
				} else if (comboBox_unitID.SelectedIndex == 0) {
					// Index 0 of the unit ID list is the master. This test runs only after the low
					// latency test, so with both conflicts present only the low latency message
					// appears.
					CodeProject.Dialog.MsgBox.Show(this, "A Master Radio (Unit ID=0) cannot also be a slave/repeater.", "Incompatible", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					checkBox_slaveRepeaterMode.Checked = false;
				}
			}
			// Reached on every path, so the form is marked dirty even when the change was rolled
			// back above.
			makeDirty();
		}
		
		/// <summary>
		/// Low latency mode conflicts with three other modes, checked in a fixed order with only
		/// the first conflict reported; e.g. with slave repeater and low current both on, only the
		/// slave repeater message shows. The other handlers check the same pairs from their side,
		/// so whichever box of a pair is ticked second is the one refused.
		/// </summary>
		private void checkBox_lowLatencyMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox_lowLatencyMode.Checked) {
				if (checkBox_slaveRepeaterMode.Checked) {
					CodeProject.Dialog.MsgBox.Show(this, "Slave Repeater Mode must be disabled before enabling\n\rLow Latency Mode.", "Incompatible", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					checkBox_lowLatencyMode.Checked = false;
				} else if (checkBox_lowCurrentMode.Checked) {				
					CodeProject.Dialog.MsgBox.Show(this, "Low Current Mode must be disabled before enabling\n\rLow Latency Mode.", "Incompatible", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					checkBox_lowLatencyMode.Checked = false;
				} else if (checkBox_rfPerformanceMode.Checked) {
					CodeProject.Dialog.MsgBox.Show(this, "RF Performance Mode must be disabled before enabling\n\rLow Latency Mode.", "Incompatible", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					checkBox_lowLatencyMode.Checked = false;
				}
			}
			makeDirty();
		}
		
		/// <summary>
		/// Mirrors the low current half of the low latency check: ticking low current while low
		/// latency is on is refused and undone.
		/// </summary>
		private void checkBox_lowCurrentMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox_lowCurrentMode.Checked) {
				if (checkBox_lowLatencyMode.Checked) {
					CodeProject.Dialog.MsgBox.Show(this, "Low Latency Mode must be disabled before enabling\n\rLow Current Mode.", "Incompatible", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					checkBox_lowCurrentMode.Checked = false;
				}
			}
			makeDirty();
		}
		
		/// <summary>
		/// configureGUIforMODBUSMode ticks this box in code after clearing low latency, so this
		/// check passes there without a message.
		/// </summary>
		private void checkBox_rfPerformanceMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox_rfPerformanceMode.Checked) {
				if (checkBox_lowLatencyMode.Checked) {
					CodeProject.Dialog.MsgBox.Show(this, "Low Latency Mode must be disabled before enabling\n\rRF Performance Mode.", "Incompatible", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					checkBox_rfPerformanceMode.Checked = false;
				}
			}
			makeDirty();
		}
		
		/// <summary>
		/// Validates the unit ID against the current operation mode, treating the list index as the
		/// ID itself (index 0 is ID 0). Accepted indexes are stored in _lastUnitID and refused ones
		/// are replaced by it. With an operation mode index other than 0 or 1, such as -1 when
		/// nothing is selected, nothing is checked, remembered or marked dirty.
		/// </summary>
		private void comboBox_unitID_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//if peer operation mode is selected
			if (comboBox_operationMode.SelectedIndex == 0)
			{
				//show a warning if the user is trying to make a slave repeater, master (ie the userhit back to get to 0 without first disabling slave repeater mode)
				if ((comboBox_unitID.SelectedIndex == 0) && checkBox_slaveRepeaterMode.Checked) {
					CodeProject.Dialog.MsgBox.Show(this, "Cannot set Unit ID=0 (Master) while Slave Repeater\n\rMode is enabled.  Disable Slave Repeater\n\rMode first.", "Incompatible", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					// Writing _lastUnitID back raises this event again; that nested call sees an
					// earlier accepted index, takes the else branch and marks the form dirty.
					comboBox_unitID.SelectedIndex = _lastUnitID;
				} else {
					_lastUnitID = comboBox_unitID.SelectedIndex;
					makeDirty();
				}
			}
			//if modbus operation mode is selected
			else if (comboBox_operationMode.SelectedIndex == 1)
			{
				//user has changed unitid combobox to 0 or >247, which is not valid for modbus mode
				if ((comboBox_unitID.SelectedIndex == 0) || (comboBox_unitID.SelectedIndex > 247))
				{
					//show an error and set unitid back to last valid value
					CodeProject.Dialog.MsgBox.Show(this, "You have selected an ID that is not valid\nfor MODBUS Operation Mode.  Please\nselect a MODBUS id between 1 and 247.", "Invalid Modbus ID", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					// Example: with _lastUnitID at 5 and the user picking index 248, the message
					// shows and the index returns to 5; the re-raised event accepts 5, stores it
					// again and calls makeDirty.
					comboBox_unitID.SelectedIndex = _lastUnitID;
				} else {
					_lastUnitID = comboBox_unitID.SelectedIndex;
					makeDirty();
				}

			}
		}
		
		/// <summary>
		/// Shared handler for controls that need no validation; any change only marks the form
		/// dirty.
		/// </summary>
		private void generic_ChangedHandler(object sender, System.EventArgs e)
		{
			makeDirty();
		}
		
		/// <summary>
		/// Every handler in this file ends up here, including ones whose change was undone.
		/// </summary>
		private void makeDirty()
		{
			_dirty = true;
		}

		/// <summary>
		/// Counterpart to makeDirty; clears the shared _dirty flag.
		/// </summary>
		private void makeClean()
		{
			_dirty = false;
		}

		/// <summary>
		/// Builds the help texts and attaches them to toolTip1. The eight output rows share one
		/// text per column, so each per-output text is set on eight controls. Only the controls
		/// listed below get a tooltip; a new control needs its own SetToolTip call here.
		/// </summary>
		private void setupToolTipText()
		{
			string serialNumberToolTip = "Serial Number of the radio.\n\nEach radio has an external label with its\nserial number.\n\nThe serial number is read from a radio, or available from a\nConfiguration loaded from a file.";
			string radioFirmwareToolTip = "Radio firmware read from radio or loaded from a saved Configuration.";
			string unitIDToolTip = "User selected ID for this radio.\n\nRemember there must be one and only one Master (ID=0) per network.\n\nEach radio in a network should have a unique ID.";
			string freqKeyToolTip = "Frequency Hopping Pattern.\n\nAll radios in a given network must have the same Frequency Key.\n\nThe actual value of the key is not important.\n\nNetworks operating in close proximity to one another should\nhave different Frequency Keys.";
			string networkIDToolTip = "Arbitrary ID for a given network.  All radios in a given network must have the same Network ID.";
			string inputsEnabledDisabledToolTip = "Enable or Disable the Inputs for this Radio.";
			string remoteIDToolTip = "The Unit ID of the Radio for which this output will respond.";
			string remoteInputToolTip = "Specifies which Input Number this Output will follow in the selected Remote ID.\n\nFor Example: One might configure this Output to follow Remote ID 192, Input number 3.";
			string failsafeTimeoutToolTip = "Only valid in PEER Operation Mode.\n\nThe time in ms to wait without hearing from the specified Remote ID for this Output, before activating the failsafe state.";
			string failsafeStateToolTip = "Only valid in PEER Operation Mode.\n\nSpecifies which state this Output will activate if Failsafe Time has elapsed without hearing from the Remote ID for this Output.\n\nOn - Turn this output On\nOff - Turn this output off\nLast - Leave this output in the same state it was in before the Failsafe Time elapsed\nFlash - Flash at 1 Hz rate";
			string slaveRepeaterModeToolTip = "Allows a slave unit to also operate as a repeater for other slave units.\n\nNot compatible with Low Latency Mode";
			string lowCurrentModeToolTip = "Disables the Input and Output status LEDs to conserve power.";
			string lowLatencyModeToolTip = "Only valid in PEER Operation Mode.\n\nOperate with reduced end-to-end latency for state changes.\n\nOnly use with good RF links.\n\nNot compatible with Slave Repeater or RF Performance Modes.";
			string rfPerformanceModeToolTip = "For long distance links or links in poor RF conditions.\n\nNot compatible with Low Latency mode.\n\nAlways Enabled in MODBUS Operation Mode.";
			string userDescriptionToolTip = "Free-text field for user to enter configuration description, notes, etc - will appear on\nConfiguration PDF document as well as be saved is the User config is saved to disk.\nThis text is NOT stored in the radio.";
			string diagnosticsToolTip = "Turn on or off the ability to do stream Multipoint Diagnostics data on this DIO Radio program port.\nStream only activated using Diagnostics Applicaiton.\n\nFor PEER Operation Mode, unit role must be Master.\n\nFor MODBUS Operation Mode, the unit streams Local Diagnostics.";
			string operationModeToolTip = "Toggle the unit's Operation Mode between PEER and MODBUS.\n\nPEER mode - Allows DIO units to communicate in a network where one unit's inputs can\nbe configured to command another unit's outputs.\n\nMODBUS Mode - All units act as remotes or remote/repeaters and respond to MODBUS packets by reporting\ntheir current state and/or changing their output state.";
			string turnOffDelayToolTip = "A value other than 0 enabled this feature.\n\nThe Output Delay feature will delay keep a given output activated for\n the configured number of milliseconds, and then de-activate it.  If the unit receives\nanother command to activate the output while counting down, the timer will be reset.\n\nNote that FailSafe is disabled when using Output Delay.";
			string delayModeToolTip = "FORCED or CANCELLABLE\n\nOnly has an effect with Output Delay is set to a value other than 0 ms.\n\nOutput Delay Mode specifies how the Output Delay feature should behave.\n\nFORCED - the Output will be activated for the time specified in Output Delay and will not be de-activated until the counter has completed.\nIn this mode, the counter will be topped-off if a sending unit's input remains activated.\n\nCANCELLABLE - Allows a de-activate (turn-off) signal to cancel the output.  The sending units input\nmust remain activated for the duration of the countdown.";
			
			toolTip1.SetToolTip(this.checkBox_diagnostics, diagnosticsToolTip);
			toolTip1.SetToolTip(this.checkBox_slaveRepeaterMode, slaveRepeaterModeToolTip);
			toolTip1.SetToolTip(this.checkBox_rfPerformanceMode, rfPerformanceModeToolTip);
			toolTip1.SetToolTip(this.checkBox_lowLatencyMode, lowLatencyModeToolTip);
			toolTip1.SetToolTip(this.checkBox_lowCurrentMode, lowCurrentModeToolTip);
			toolTip1.SetToolTip(this.comboBox_unitID, unitIDToolTip);
			toolTip1.SetToolTip(this.comboBox_freqKey, freqKeyToolTip);
			toolTip1.SetToolTip(this.textBox_networkID, networkIDToolTip);
			toolTip1.SetToolTip(this.comboBox_inputsEnabledDisabled, inputsEnabledDisabledToolTip);
			// Remote ID, remote input, failsafe, turn-off delay and delay mode texts repeat for
			// outputs 1 to 8.
			toolTip1.SetToolTip(this.comboBox_remoteID_1, remoteIDToolTip);
			toolTip1.SetToolTip(this.comboBox_remoteID_2, remoteIDToolTip);
			toolTip1.SetToolTip(this.comboBox_remoteID_3, remoteIDToolTip);
			toolTip1.SetToolTip(this.comboBox_remoteID_4, remoteIDToolTip);
			toolTip1.SetToolTip(this.comboBox_remoteID_5, remoteIDToolTip);
			toolTip1.SetToolTip(this.comboBox_remoteID_6, remoteIDToolTip);
			toolTip1.SetToolTip(this.comboBox_remoteID_7, remoteIDToolTip);
			toolTip1.SetToolTip(this.comboBox_remoteID_8, remoteIDToolTip);
			toolTip1.SetToolTip(this.comboBox_remoteInput_1, remoteInputToolTip);
			toolTip1.SetToolTip(this.comboBox_remoteInput_2, remoteInputToolTip);
			toolTip1.SetToolTip(this.comboBox_remoteInput_3, remoteInputToolTip);
			toolTip1.SetToolTip(this.comboBox_remoteInput_4, remoteInputToolTip);
			toolTip1.SetToolTip(this.comboBox_remoteInput_5, remoteInputToolTip);
			toolTip1.SetToolTip(this.comboBox_remoteInput_6, remoteInputToolTip);
			toolTip1.SetToolTip(this.comboBox_remoteInput_7, remoteInputToolTip);
			toolTip1.SetToolTip(this.comboBox_remoteInput_8, remoteInputToolTip);
			toolTip1.SetToolTip(this.comboBox_failsafeTimeout_1, failsafeTimeoutToolTip);
			toolTip1.SetToolTip(this.comboBox_failsafeTimeout_2, failsafeTimeoutToolTip);
			toolTip1.SetToolTip(this.comboBox_failsafeTimeout_3, failsafeTimeoutToolTip);
			toolTip1.SetToolTip(this.comboBox_failsafeTimeout_4, failsafeTimeoutToolTip);
			toolTip1.SetToolTip(this.comboBox_failsafeTimeout_5, failsafeTimeoutToolTip);
			toolTip1.SetToolTip(this.comboBox_failsafeTimeout_6, failsafeTimeoutToolTip);
			toolTip1.SetToolTip(this.comboBox_failsafeTimeout_7, failsafeTimeoutToolTip);
			toolTip1.SetToolTip(this.comboBox_failsafeTimeout_8, failsafeTimeoutToolTip);
			toolTip1.SetToolTip(this.comboBox_failsafeState_1, failsafeStateToolTip);
			toolTip1.SetToolTip(this.comboBox_failsafeState_2, failsafeStateToolTip);
			toolTip1.SetToolTip(this.comboBox_failsafeState_3, failsafeStateToolTip);
			toolTip1.SetToolTip(this.comboBox_failsafeState_4, failsafeStateToolTip);
			toolTip1.SetToolTip(this.comboBox_failsafeState_5, failsafeStateToolTip);
			toolTip1.SetToolTip(this.comboBox_failsafeState_6, failsafeStateToolTip);
			toolTip1.SetToolTip(this.comboBox_failsafeState_7, failsafeStateToolTip);
			toolTip1.SetToolTip(this.comboBox_failsafeState_8, failsafeStateToolTip);
			toolTip1.SetToolTip(this.label_radioFirmware, radioFirmwareToolTip);
			toolTip1.SetToolTip(this.label_radioSerialNumber, serialNumberToolTip);
			toolTip1.SetToolTip(this.textBox_userDescription, userDescriptionToolTip);
			toolTip1.SetToolTip(this.textBox_turnOffDelay1, turnOffDelayToolTip);
			toolTip1.SetToolTip(this.textBox_turnOffDelay2, turnOffDelayToolTip);
			toolTip1.SetToolTip(this.textBox_turnOffDelay3, turnOffDelayToolTip);
			toolTip1.SetToolTip(this.textBox_turnOffDelay4, turnOffDelayToolTip);
			toolTip1.SetToolTip(this.textBox_turnOffDelay5, turnOffDelayToolTip);
			toolTip1.SetToolTip(this.textBox_turnOffDelay6, turnOffDelayToolTip);
			toolTip1.SetToolTip(this.textBox_turnOffDelay7, turnOffDelayToolTip);
			toolTip1.SetToolTip(this.textBox_turnOffDelay8, turnOffDelayToolTip);
			toolTip1.SetToolTip(this.comboBox_delayMode1, delayModeToolTip);
			toolTip1.SetToolTip(this.comboBox_delayMode2, delayModeToolTip);
			toolTip1.SetToolTip(this.comboBox_delayMode3, delayModeToolTip);
			toolTip1.SetToolTip(this.comboBox_delayMode4, delayModeToolTip);
			toolTip1.SetToolTip(this.comboBox_delayMode5, delayModeToolTip);
			toolTip1.SetToolTip(this.comboBox_delayMode6, delayModeToolTip);
			toolTip1.SetToolTip(this.comboBox_delayMode7, delayModeToolTip);
			toolTip1.SetToolTip(this.comboBox_delayMode8, delayModeToolTip);
			toolTip1.SetToolTip(this.comboBox_operationMode, operationModeToolTip);
		}
		
		/// <summary>
		/// Puts the form into MODBUS mode: clears and locks low latency, ticks and locks RF
		/// performance, moves the unit ID into 1..247 and disables the per-output PEER settings for
		/// outputs 1 to 8. The turn-off delay text boxes stay enabled while their delay mode combo
		/// boxes are disabled.
		/// </summary>
		private void configureGUIforMODBUSMode() {

			//disable all controls that are not used in MODBUS Mode.
			checkBox_lowLatencyMode.Checked = false;
			// Unchecking raises the low latency handler, which only marks the form dirty when the
			// box goes off; disabling it then stops the user from ticking it again.
			checkBox_lowLatencyMode.Enabled = false;
			
			//always have rf performance mode in modbus operation mode
			checkBox_rfPerformanceMode.Checked = true;
			// Low latency must already be cleared here: the RF performance handler refuses its box
			// while low latency is on, so the reverse order would show a warning and leave RF
			// performance unticked. Disabling afterwards keeps the user from clearing it.
			checkBox_rfPerformanceMode.Enabled = false;		
				
			//if the unit id is 0 or >247, set it to 1
			if ((comboBox_unitID.SelectedIndex == 0) || (comboBox_unitID.SelectedIndex > 247))
				{
					// This raises comboBox_unitID_SelectedIndexChanged; when called from the
					// operation mode handler the mode index is already 1, so index 1 passes the
					// MODBUS range check and becomes _lastUnitID. Example: a master at index 0
					// becomes index 1, as does index 300 in a long list.
					comboBox_unitID.SelectedIndex = 1;
				}
				
			//PEER Mode Only
			comboBox_remoteID_1.Enabled = false;
			// Output 1 group; groups 2 to 8 repeat the same five controls and must stay in step
			// with configureGUIforPEERMode, which turns the same set back on.
			comboBox_remoteInput_1.Enabled = false;
			comboBox_failsafeTimeout_1.Enabled = false;
			comboBox_failsafeState_1.Enabled = false;
			comboBox_delayMode1.Enabled = false;
			
			comboBox_remoteID_2.Enabled = false;
			comboBox_remoteInput_2.Enabled = false;
			comboBox_failsafeTimeout_2.Enabled = false;
			comboBox_failsafeState_2.Enabled = false;
			comboBox_delayMode2.Enabled = false;
			
			
			comboBox_remoteID_3.Enabled = false;
			comboBox_remoteInput_3.Enabled = false;
			comboBox_failsafeTimeout_3.Enabled = false;
			comboBox_failsafeState_3.Enabled = false;
			comboBox_delayMode3.Enabled = false;
			
			
			comboBox_remoteID_4.Enabled = false;
			comboBox_remoteInput_4.Enabled = false;
			comboBox_failsafeTimeout_4.Enabled = false;
			comboBox_failsafeState_4.Enabled = false;
			comboBox_delayMode4.Enabled = false;

			
			comboBox_remoteID_5.Enabled = false;
			comboBox_remoteInput_5.Enabled = false;
			comboBox_failsafeTimeout_5.Enabled = false;
			comboBox_failsafeState_5.Enabled = false;
			comboBox_delayMode5.Enabled = false;
			
			
			comboBox_remoteID_6.Enabled = false;
			comboBox_remoteInput_6.Enabled = false;
			comboBox_failsafeTimeout_6.Enabled = false;
			comboBox_failsafeState_6.Enabled = false;
			comboBox_delayMode6.Enabled = false;
			
			
			comboBox_remoteID_7.Enabled = false;
			comboBox_remoteInput_7.Enabled = false;
			comboBox_failsafeTimeout_7.Enabled = false;
			comboBox_failsafeState_7.Enabled = false;
			comboBox_delayMode7.Enabled = false;
			
			
			comboBox_remoteID_8.Enabled = false;
			comboBox_remoteInput_8.Enabled = false;
			comboBox_failsafeTimeout_8.Enabled = false;
			comboBox_failsafeState_8.Enabled = false;
			comboBox_delayMode8.Enabled = false;
			
	
		}
		
		/// <summary>
		/// Re-enables the controls MODBUS mode locked but leaves their values as they are: RF
		/// performance stays ticked and the unit ID keeps whatever MODBUS mode set, so the user
		/// changes them by hand.
		/// </summary>
		private void configureGUIforPEERMode() {
			//make items available that are only valid in PEER 
			checkBox_lowLatencyMode.Enabled = true;
			
			checkBox_rfPerformanceMode.Enabled = true;

			// Same five per-output controls as in configureGUIforMODBUSMode, for outputs 1 to 8.
			comboBox_remoteID_1.Enabled = true;
			comboBox_remoteInput_1.Enabled = true;
			comboBox_failsafeTimeout_1.Enabled = true;
			comboBox_failsafeState_1.Enabled = true;
			comboBox_delayMode1.Enabled = true;
			
			comboBox_remoteID_2.Enabled = true;
			comboBox_remoteInput_2.Enabled = true;
			comboBox_failsafeTimeout_2.Enabled = true;
			comboBox_failsafeState_2.Enabled = true;
			comboBox_delayMode2.Enabled = true;
			
			
			comboBox_remoteID_3.Enabled = true;
			comboBox_remoteInput_3.Enabled = true;
			comboBox_failsafeTimeout_3.Enabled = true;
			comboBox_failsafeState_3.Enabled = true;
			comboBox_delayMode3.Enabled = true;
			
			
			comboBox_remoteID_4.Enabled = true;
			comboBox_remoteInput_4.Enabled = true;
			comboBox_failsafeTimeout_4.Enabled = true;
			comboBox_failsafeState_4.Enabled = true;
			comboBox_delayMode4.Enabled = true;

			
			comboBox_remoteID_5.Enabled = true;
			comboBox_remoteInput_5.Enabled = true;
			comboBox_failsafeTimeout_5.Enabled = true;
			comboBox_failsafeState_5.Enabled = true;
			comboBox_delayMode5.Enabled = true;
			
			
			comboBox_remoteID_6.Enabled = true;
			comboBox_remoteInput_6.Enabled = true;
			comboBox_failsafeTimeout_6.Enabled = true;
			comboBox_failsafeState_6.Enabled = true;
			comboBox_delayMode6.Enabled = true;
			
			
			comboBox_remoteID_7.Enabled = true;
			comboBox_remoteInput_7.Enabled = true;
			comboBox_failsafeTimeout_7.Enabled = true;
			comboBox_failsafeState_7.Enabled = true;
			comboBox_delayMode7.Enabled = true;
			
			
			comboBox_remoteID_8.Enabled = true;
			comboBox_remoteInput_8.Enabled = true;
			comboBox_failsafeTimeout_8.Enabled = true;
			comboBox_failsafeState_8.Enabled = true;
			comboBox_delayMode8.Enabled = true;
		}
			
		
		/// <summary>
		/// Switches the enabled controls for the selected mode; any other index, such as -1,
		/// changes no controls but still marks the form dirty.
		/// </summary>
		private void comboBox_operationMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//if peer operation mode is selected
			if (comboBox_operationMode.SelectedIndex == 0) 
			{
				configureGUIforPEERMode();
			}

				//if modbus operation mode is selected
			else if (comboBox_operationMode.SelectedIndex == 1) 
			{
				// Runs after the combo box already reports index 1, which the unit ID handler
				// relies on when configureGUIforMODBUSMode moves the unit ID.
				configureGUIforMODBUSMode();
			}
			
			//make dirty at the end
			makeDirty();			
		}
		
		/// <summary>
		/// Copies the first OUTPUT1_DELAY_TIME1 bytes of bigPacket into a new array, forces byte 4,
		/// then XORs bytes 1 through OUTPUT1_DELAY_TIME0 - 1 and stores the result at index
		/// OUTPUT1_DELAY_TIME0. bigPacket must hold at least OUTPUT1_DELAY_TIME1 bytes or the copy
		/// throws IndexOutOfRangeException; bigPacket itself is only read.
		/// </summary>
		private byte[] trimConfigPacket(byte[] bigPacket) {
			byte[] configPacket = new byte[OUTPUT1_DELAY_TIME1];

			// Bytes keep their positions; anything in bigPacket past this length is dropped.
			for (int i = 0; i < OUTPUT1_DELAY_TIME1; i++) {
				configPacket[i] = bigPacket[i];
			}
			// Byte 4 is forced to 0x48 before the checksum runs, so the checksum covers the
			// value actually sent. Moving this after the loop would make the checksum wrong.
			configPacket[4] = 0x48;

			byte checksum = 0;
			// Byte 0 is left out of the checksum. XOR ignores order: for bytes 1 to 3 holding
			// 0x01, 0x02 and 0x04 the result is 0x07, and two equal bytes cancel each other out.
			for (int i = 1; i < OUTPUT1_DELAY_TIME0; i++) {
				checksum ^= configPacket[i];
			}
			// Overwrites whatever was copied from bigPacket at this index, so an incoming checksum
			// is never reused.
			configPacket[OUTPUT1_DELAY_TIME0] = checksum;
			
			return configPacket;
		}
	}
}
