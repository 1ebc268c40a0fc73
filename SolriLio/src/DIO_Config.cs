/*
 * Declares the register map and the fields of a DIO radio's configuration control, a WinForms
 * control derived from RadioConfigControl. The constants give each setting one register address in
 * a single run from 0x0C to 0x73, with eight identically laid-out output blocks and eight delay
 * blocks. SortedList fields hold configuration values and their names, and the control fields lay
 * the settings out on Infragistics tab pages. The constructor builds the controls, sets the radio
 * type, loads defaults and value names, updates the GUI from the configuration, sets tooltips, and
 * finally calls makeClean.
 */
#region using

using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace SolriLio
{
    /// <summary>
    /// Summary description for DIO.
    /// </summary>
    public partial class DIO : RadioConfigControl
    {
        #region Register Constants


        /// <summary>
        /// Addresses form one gap-free run from 0x0C (12) to 0x73 (115), which is 104 registers.
        /// These are public const fields, so any other assembly that reads them copies the values
        /// when it is built and must be rebuilt if one changes.
        /// </summary>
        public const int UNIT_ID                    = 0x0C;
        /// <summary>
        /// The network ID spans two registers, with the high part at 0x0D and the low part at 0x0E
        /// directly after it.
        /// </summary>
        public const int NETWORK_ID_HIGH            = 0x0D;
        public const int NETWORK_ID_LOW             = 0x0E;
        /// <summary>
        /// Single-register global settings fill 0x0F to 0x15, between the network ID and the first
        /// output block.
        /// </summary>
        public const int FREQUENCY_KEY              = 0x0F;
        public const int LOW_CURRENT_MODE           = 0x10;
        public const int LOW_LATENCY_MODE           = 0x11;
        public const int SLAVE_REPEATER_MODE        = 0x12;
        public const int RF_PERFORMANCE_MODE        = 0x13;
        public const int INPUTS_ENABLED             = 0x14;
        public const int OUTPUTS_ENABLED            = 0x15;
        /// <summary>
        /// Each output owns five consecutive registers: enabled, remote ID, remote input, failsafe
        /// time and failsafe state. Output n therefore starts at 0x16 + 5*(n-1). For output 3 that
        /// is 0x16 + 10 = 0x20, matching OUTPUT_ENABLED_3, and output 8 runs from 0x39 to 0x3D.
        /// </summary>
        public const int OUTPUT_ENABLED_1           = 0x16;
        public const int OUTPUT_REMOTE_ID_1         = 0x17;
        public const int OUTPUT_REMOTE_INPUT_1      = 0x18;
        public const int OUTPUT_FAILSAFE_TIME_1     = 0x19;
        public const int OUTPUT_FAILSAFE_STATE_1    = 0x1A;
        public const int OUTPUT_ENABLED_2           = 0x1B;
        public const int OUTPUT_REMOTE_ID_2         = 0x1C;
        public const int OUTPUT_REMOTE_INPUT_2      = 0x1D;
        public const int OUTPUT_FAILSAFE_TIME_2     = 0x1E;
        public const int OUTPUT_FAILSAFE_STATE_2    = 0x1F;
        public const int OUTPUT_ENABLED_3           = 0x20;
        public const int OUTPUT_REMOTE_ID_3         = 0x21;
        public const int OUTPUT_REMOTE_INPUT_3      = 0x22;
        public const int OUTPUT_FAILSAFE_TIME_3     = 0x23;
        public const int OUTPUT_FAILSAFE_STATE_3    = 0x24;
        public const int OUTPUT_ENABLED_4           = 0x25;
        public const int OUTPUT_REMOTE_ID_4         = 0x26;
        public const int OUTPUT_REMOTE_INPUT_4      = 0x27;
        public const int OUTPUT_FAILSAFE_TIME_4     = 0x28;
        public const int OUTPUT_FAILSAFE_STATE_4    = 0x29;
        public const int OUTPUT_ENABLED_5           = 0x2A;
        public const int OUTPUT_REMOTE_ID_5         = 0x2B;
        public const int OUTPUT_REMOTE_INPUT_5      = 0x2C;
        public const int OUTPUT_FAILSAFE_TIME_5     = 0x2D;
        public const int OUTPUT_FAILSAFE_STATE_5    = 0x2E;
        public const int OUTPUT_ENABLED_6           = 0x2F;
        public const int OUTPUT_REMOTE_ID_6         = 0x30;
        public const int OUTPUT_REMOTE_INPUT_6      = 0x31;
        public const int OUTPUT_FAILSAFE_TIME_6     = 0x32;
        public const int OUTPUT_FAILSAFE_STATE_6    = 0x33;
        public const int OUTPUT_ENABLED_7           = 0x34;
        public const int OUTPUT_REMOTE_ID_7         = 0x35;
        public const int OUTPUT_REMOTE_INPUT_7      = 0x36;
        public const int OUTPUT_FAILSAFE_TIME_7     = 0x37;
        public const int OUTPUT_FAILSAFE_STATE_7    = 0x38;
        public const int OUTPUT_ENABLED_8           = 0x39;
        public const int OUTPUT_REMOTE_ID_8         = 0x3A;
        public const int OUTPUT_REMOTE_INPUT_8      = 0x3B;
        public const int OUTPUT_FAILSAFE_TIME_8     = 0x3C;
        public const int OUTPUT_FAILSAFE_STATE_8    = 0x3D;
        /// <summary>
        /// After the last output block come four more single-register global settings, 0x3E to
        /// 0x41.
        /// </summary>
        public const int DIAGNOSTICS_MODE           = 0x3E;
        public const int OPERATION_MODE             = 0x3F;
        public const int RF_POWER                   = 0x40;
        public const int RF_HOP_TABLE               = 0x41;
        /// <summary>
        /// Ten reserved registers, numbered 4 to 13, occupy 0x42 to 0x4B between the RF settings
        /// and the delay blocks.
        /// </summary>
        public const int RESERVED_4                 = 0x42;
        public const int RESERVED_5                 = 0x43;
        public const int RESERVED_6                 = 0x44;
        public const int RESERVED_7                 = 0x45;
        public const int RESERVED_8                 = 0x46;
        public const int RESERVED_9                 = 0x47;
        public const int RESERVED_10                = 0x48;
        public const int RESERVED_11                = 0x49;
        public const int RESERVED_12                = 0x4A;
        public const int RESERVED_13                = 0x4B;
        /// <summary>
        /// Delay settings also use five registers per output: four time registers, TIME0 to TIME3,
        /// followed by the mode. Output n starts at 0x4C + 5*(n-1), so output 8 starts at 0x4C + 35
        /// = 0x6F, and its mode at 0x73 is the highest address in the map.
        /// </summary>
        public const int OUTPUT1_DELAY_TIME0        = 0x4C;
        public const int OUTPUT1_DELAY_TIME1        = 0x4D;
        public const int OUTPUT1_DELAY_TIME2        = 0x4E;
        public const int OUTPUT1_DELAY_TIME3        = 0x4F;
        public const int OUTPUT1_DELAY_MODE         = 0x50;
        public const int OUTPUT2_DELAY_TIME0        = 0x51;
        public const int OUTPUT2_DELAY_TIME1        = 0x52;
        public const int OUTPUT2_DELAY_TIME2        = 0x53;
        public const int OUTPUT2_DELAY_TIME3        = 0x54;
        public const int OUTPUT2_DELAY_MODE         = 0x55;
        public const int OUTPUT3_DELAY_TIME0        = 0x56;
        public const int OUTPUT3_DELAY_TIME1        = 0x57;
        public const int OUTPUT3_DELAY_TIME2        = 0x58;
        public const int OUTPUT3_DELAY_TIME3        = 0x59;
        public const int OUTPUT3_DELAY_MODE         = 0x5A;
        public const int OUTPUT4_DELAY_TIME0        = 0x5B;
        public const int OUTPUT4_DELAY_TIME1        = 0x5C;
        public const int OUTPUT4_DELAY_TIME2        = 0x5D;
        public const int OUTPUT4_DELAY_TIME3        = 0x5E;
        public const int OUTPUT4_DELAY_MODE         = 0x5F;
        public const int OUTPUT5_DELAY_TIME0        = 0x60;
        public const int OUTPUT5_DELAY_TIME1        = 0x61;
        public const int OUTPUT5_DELAY_TIME2        = 0x62;
        public const int OUTPUT5_DELAY_TIME3        = 0x63;
        public const int OUTPUT5_DELAY_MODE         = 0x64;
        public const int OUTPUT6_DELAY_TIME0        = 0x65;
        public const int OUTPUT6_DELAY_TIME1        = 0x66;
        public const int OUTPUT6_DELAY_TIME2        = 0x67;
        public const int OUTPUT6_DELAY_TIME3        = 0x68;
        public const int OUTPUT6_DELAY_MODE         = 0x69;
        public const int OUTPUT7_DELAY_TIME0        = 0x6A;
        public const int OUTPUT7_DELAY_TIME1        = 0x6B;
        public const int OUTPUT7_DELAY_TIME2        = 0x6C;
        public const int OUTPUT7_DELAY_TIME3        = 0x6D;
        public const int OUTPUT7_DELAY_MODE         = 0x6E;
        public const int OUTPUT8_DELAY_TIME0        = 0x6F;
        public const int OUTPUT8_DELAY_TIME1        = 0x70;
        public const int OUTPUT8_DELAY_TIME2        = 0x71;
        public const int OUTPUT8_DELAY_TIME3        = 0x72;
        public const int OUTPUT8_DELAY_MODE         = 0x73;

        #endregion

        #region private variables
        /// <summary>
        /// SortedList keeps its entries ordered by key, and because it is non-generic every value
        /// comes back as object and must be cast by the reader.
        /// </summary>
        private SortedList _configValues;
        private SortedList _tempConfigValues;
        private SortedList _configValueNames;
        private SortedList _tempNewConfigValues;
        private bool _saveNewValues;
        private int _lastUnitID;
        private int _matchSerialNum;
        /// <summary>
        /// Only this flag has an explicit initializer. The other fields here hold the language
        /// defaults (null for the lists, false, 0) until code assigns them.
        /// </summary>
        private bool _forceSerialNumMatch = false;

        #endregion

        #region UI variables

        /// <summary>
        /// Control fields are null until assigned. The constructor calls InitializeComponent before
        /// anything else, so no code should reach these fields before that call.
        /// </summary>
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_freqKey;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox textBox_networkID;
        private System.Windows.Forms.Label label_radioSerialNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;

        #region Global Settings Page

        /// <summary>
        /// Global settings and output settings sit on separate tab pages of this tab control.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox checkBox_lowLatencyMode;
        private System.Windows.Forms.CheckBox checkBox_slaveRepeaterMode;
        private System.Windows.Forms.ComboBox comboBox_inputsEnabledDisabled;
        private System.Windows.Forms.ComboBox comboBox_unitID;
        private System.Windows.Forms.CheckBox checkBox_lowCurrentMode;
        #endregion

        #region Output Information Page

        /// <summary>
        /// Per-output controls carry suffixes 1 to 8, the same numbering as the output register
        /// blocks. Their declarations are not in numeric order, so locate them by suffix rather
        /// than by position.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_remoteID_1;
        private System.Windows.Forms.ComboBox comboBox_remoteInput_1;
        private System.Windows.Forms.ComboBox comboBox_failsafeTimeout_1;

        private System.Windows.Forms.ComboBox comboBox_remoteID_6;

        private System.Windows.Forms.ComboBox comboBox_remoteID_5;

        private System.Windows.Forms.ComboBox comboBox_remoteID_4;

        private System.Windows.Forms.ComboBox comboBox_remoteID_3;

        private System.Windows.Forms.ComboBox comboBox_remoteID_2;

        private System.Windows.Forms.ComboBox comboBox_remoteID_8;
        private System.Windows.Forms.ComboBox comboBox_remoteInput_8;
        private System.Windows.Forms.ComboBox comboBox_failsafeTimeout_8;

        private System.Windows.Forms.ComboBox comboBox_remoteID_7;
        private System.Windows.Forms.ComboBox comboBox_remoteInput_7;
        private System.Windows.Forms.ComboBox comboBox_failsafeTimeout_7;

        private System.Windows.Forms.ComboBox comboBox_remoteInput_6;
        private System.Windows.Forms.ComboBox comboBox_failsafeTimeout_6;

        private System.Windows.Forms.ComboBox comboBox_remoteInput_5;
        private System.Windows.Forms.ComboBox comboBox_failsafeTimeout_5;

        private System.Windows.Forms.ComboBox comboBox_remoteInput_4;
        private System.Windows.Forms.ComboBox comboBox_failsafeTimeout_4;

        private System.Windows.Forms.ComboBox comboBox_remoteInput_3;
        private System.Windows.Forms.ComboBox comboBox_failsafeTimeout_3;

        private System.Windows.Forms.ComboBox comboBox_remoteInput_2;
        private System.Windows.Forms.ComboBox comboBox_failsafeTimeout_2;
        #endregion

        private System.Windows.Forms.Label label_radioFirmware;
        private System.Windows.Forms.CheckBox checkBox_rfPerformanceMode;
        /// <summary>
        /// The failsafe-state boxes, like the turn-off delay text boxes and delay-mode boxes below
        /// them, use the same 1 to 8 suffixes as the output registers.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_failsafeState_8;
        private System.Windows.Forms.ComboBox comboBox_failsafeState_7;
        private System.Windows.Forms.ComboBox comboBox_failsafeState_6;
        private System.Windows.Forms.ComboBox comboBox_failsafeState_5;
        private System.Windows.Forms.ComboBox comboBox_failsafeState_4;
        private System.Windows.Forms.ComboBox comboBox_failsafeState_3;
        private System.Windows.Forms.ComboBox comboBox_failsafeState_2;
        private System.Windows.Forms.ComboBox comboBox_failsafeState_1;
        private C1.C1Pdf.C1PdfDocument c1PdfDocument1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_templateName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox_serialNumber;
        private System.Windows.Forms.GroupBox groupBox_firmware;
        private System.Windows.Forms.GroupBox groupBox_templateName;
        private System.Windows.Forms.GroupBox groupBox_templateDescription;
        private System.Windows.Forms.Label label_templateDescription;
        private System.Windows.Forms.TextBox textBox_userDescription;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkBox_diagnostics;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox_turnOffDelay1;
        private System.Windows.Forms.TextBox textBox_turnOffDelay8;
        private System.Windows.Forms.TextBox textBox_turnOffDelay7;
        private System.Windows.Forms.TextBox textBox_turnOffDelay6;
        private System.Windows.Forms.TextBox textBox_turnOffDelay5;
        private System.Windows.Forms.TextBox textBox_turnOffDelay4;
        private System.Windows.Forms.TextBox textBox_turnOffDelay3;
        private System.Windows.Forms.TextBox textBox_turnOffDelay2;
        private System.Windows.Forms.ComboBox comboBox_operationMode;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox comboBox_delayMode4;
        private System.Windows.Forms.ComboBox comboBox_delayMode5;
        private System.Windows.Forms.ComboBox comboBox_delayMode6;
        private System.Windows.Forms.ComboBox comboBox_delayMode7;
        private System.Windows.Forms.ComboBox comboBox_delayMode8;
        private System.Windows.Forms.ComboBox comboBox_delayMode3;
        private System.Windows.Forms.ComboBox comboBox_delayMode2;
        private System.Windows.Forms.ComboBox comboBox_delayMode1;
        #endregion

        #region Windows Designer initialization code

        /// <summary>
        /// Holds designer-created components. It stays null unless something assigns it, which is
        /// why Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion



        #region public interface

        /// <summary>
        /// The steps run in a fixed order. InitializeComponent comes first so the control fields
        /// exist before updateGuiFromConfig and setupToolTipText run. Type is set before any
        /// configuration step. loadDefaults and initializeConfigValueNames both run before
        /// updateGuiFromConfig, and makeClean runs last, after every other setup call.
        /// </summary>
        public DIO()
        {
            InitializeComponent();
            Type = RadioType.DIO;
            clearKeyFlags();
            loadDefaults();
            initializeConfigValueNames();
            updateGuiFromConfig();
            setupToolTipText();
            makeClean();
        }

        /// <summary>
        /// Standard dispose pattern. components is released only when disposing is true, that is,
        /// on an explicit Dispose call rather than the finalizer path. base.Dispose runs in both
        /// cases so RadioConfigControl can release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
