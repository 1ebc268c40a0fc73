/*
 * Builds a two-tab radio settings screen: key parameters, eight output rows, and a header with
 * serial, firmware and template labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Infragistics.Win.UltraWinTabControl;
using C1.C1Pdf;

namespace SolriLio
{
    public partial class DIO : RadioConfigControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Most edits go to generic_ChangedHandler, and the network ID and turn-off delay boxes
        /// also run Validating handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DIO));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            label9 = new Label();
            comboBox_operationMode = new ComboBox();
            checkBox_diagnostics = new CheckBox();
            label7 = new Label();
            textBox_userDescription = new TextBox();
            pictureBox1 = new PictureBox();
            checkBox_lowLatencyMode = new CheckBox();
            checkBox_slaveRepeaterMode = new CheckBox();
            comboBox_inputsEnabledDisabled = new ComboBox();
            label4 = new Label();
            comboBox_unitID = new ComboBox();
            checkBox_lowCurrentMode = new CheckBox();
            textBox_networkID = new TextBox();
            comboBox_freqKey = new ComboBox();
            label3 = new Label();
            label2 = new Label();
            checkBox_rfPerformanceMode = new CheckBox();
            label1 = new Label();
            ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            label21 = new Label();
            comboBox_delayMode4 = new ComboBox();
            comboBox_delayMode5 = new ComboBox();
            comboBox_delayMode6 = new ComboBox();
            comboBox_delayMode7 = new ComboBox();
            comboBox_delayMode8 = new ComboBox();
            comboBox_delayMode3 = new ComboBox();
            comboBox_delayMode2 = new ComboBox();
            comboBox_delayMode1 = new ComboBox();
            textBox_turnOffDelay8 = new TextBox();
            textBox_turnOffDelay7 = new TextBox();
            textBox_turnOffDelay6 = new TextBox();
            textBox_turnOffDelay5 = new TextBox();
            textBox_turnOffDelay4 = new TextBox();
            textBox_turnOffDelay3 = new TextBox();
            textBox_turnOffDelay2 = new TextBox();
            textBox_turnOffDelay1 = new TextBox();
            label8 = new Label();
            comboBox_remoteID_8 = new ComboBox();
            comboBox_remoteInput_8 = new ComboBox();
            comboBox_failsafeTimeout_8 = new ComboBox();
            comboBox_failsafeState_8 = new ComboBox();
            comboBox_remoteID_7 = new ComboBox();
            comboBox_remoteInput_7 = new ComboBox();
            comboBox_failsafeTimeout_7 = new ComboBox();
            comboBox_failsafeState_7 = new ComboBox();
            comboBox_remoteID_6 = new ComboBox();
            comboBox_remoteInput_6 = new ComboBox();
            comboBox_failsafeTimeout_6 = new ComboBox();
            comboBox_failsafeState_6 = new ComboBox();
            comboBox_remoteID_5 = new ComboBox();
            comboBox_remoteInput_5 = new ComboBox();
            comboBox_failsafeTimeout_5 = new ComboBox();
            comboBox_failsafeState_5 = new ComboBox();
            comboBox_remoteID_4 = new ComboBox();
            comboBox_remoteInput_4 = new ComboBox();
            comboBox_failsafeTimeout_4 = new ComboBox();
            comboBox_failsafeState_4 = new ComboBox();
            comboBox_remoteID_3 = new ComboBox();
            comboBox_remoteInput_3 = new ComboBox();
            comboBox_failsafeTimeout_3 = new ComboBox();
            comboBox_failsafeState_3 = new ComboBox();
            comboBox_remoteID_2 = new ComboBox();
            comboBox_remoteInput_2 = new ComboBox();
            comboBox_failsafeTimeout_2 = new ComboBox();
            comboBox_failsafeState_2 = new ComboBox();
            comboBox_remoteID_1 = new ComboBox();
            comboBox_remoteInput_1 = new ComboBox();
            comboBox_failsafeTimeout_1 = new ComboBox();
            comboBox_failsafeState_1 = new ComboBox();
            label20 = new Label();
            label19 = new Label();
            label18 = new Label();
            label17 = new Label();
            label16 = new Label();
            label15 = new Label();
            label14 = new Label();
            label13 = new Label();
            label12 = new Label();
            label5 = new Label();
            label6 = new Label();
            label11 = new Label();
            label10 = new Label();
            label_templateName = new Label();
            label_radioFirmware = new Label();
            toolTip1 = new ToolTip(components);
            label_radioSerialNumber = new Label();
            ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            c1PdfDocument1 = new C1.C1Pdf.C1PdfDocument();
            panel1 = new Panel();
            groupBox_templateDescription = new GroupBox();
            label_templateDescription = new Label();
            groupBox_templateName = new GroupBox();
            groupBox_firmware = new GroupBox();
            groupBox_serialNumber = new GroupBox();
            ultraTabPageControl1.SuspendLayout();
            ultraTabPageControl2.SuspendLayout();
            ((ISupportInitialize)ultraTabControl1).BeginInit();
            ultraTabControl1.SuspendLayout();
            panel1.SuspendLayout();
            groupBox_templateDescription.SuspendLayout();
            groupBox_templateName.SuspendLayout();
            groupBox_firmware.SuspendLayout();
            groupBox_serialNumber.SuspendLayout();
            SuspendLayout();
            //
            // ultraTabPageControl1
            //
            ultraTabPageControl1.Controls.Add(label9);
            ultraTabPageControl1.Controls.Add(comboBox_operationMode);
            ultraTabPageControl1.Controls.Add(checkBox_diagnostics);
            ultraTabPageControl1.Controls.Add(label7);
            ultraTabPageControl1.Controls.Add(textBox_userDescription);
            ultraTabPageControl1.Controls.Add(pictureBox1);
            ultraTabPageControl1.Controls.Add(checkBox_lowLatencyMode);
            ultraTabPageControl1.Controls.Add(checkBox_slaveRepeaterMode);
            ultraTabPageControl1.Controls.Add(comboBox_inputsEnabledDisabled);
            ultraTabPageControl1.Controls.Add(label4);
            ultraTabPageControl1.Controls.Add(comboBox_unitID);
            ultraTabPageControl1.Controls.Add(checkBox_lowCurrentMode);
            ultraTabPageControl1.Controls.Add(textBox_networkID);
            ultraTabPageControl1.Controls.Add(comboBox_freqKey);
            ultraTabPageControl1.Controls.Add(label3);
            ultraTabPageControl1.Controls.Add(label2);
            ultraTabPageControl1.Controls.Add(checkBox_rfPerformanceMode);
            ultraTabPageControl1.Controls.Add(label1);
            ultraTabPageControl1.Location = new Point(2, 2);
            ultraTabPageControl1.Name = "ultraTabPageControl1";
            ultraTabPageControl1.Size = new Size(814, 406);
            //
            // label9
            //
            label9.Location = new Point(32, 24);
            label9.Name = "label9";
            label9.Size = new Size(104, 24);
            label9.TabIndex = 27;
            label9.Text = "Operation Mode:";
            label9.TextAlign = ContentAlignment.MiddleRight;
            //
            // comboBox_operationMode
            //
            comboBox_operationMode.Location = new Point(136, 24);
            comboBox_operationMode.Name = "comboBox_operationMode";
            comboBox_operationMode.Size = new Size(80, 21);
            comboBox_operationMode.TabIndex = 26;
            comboBox_operationMode.SelectedIndexChanged += new EventHandler(comboBox_operationMode_SelectedIndexChanged);
            //
            // checkBox_diagnostics
            //
            checkBox_diagnostics.Location = new Point(312, 192);
            checkBox_diagnostics.Name = "checkBox_diagnostics";
            checkBox_diagnostics.Size = new Size(192, 32);
            checkBox_diagnostics.TabIndex = 25;
            checkBox_diagnostics.Text = " Enable Diagnostics Data Stream";
            //
            // label7
            //
            label7.BackColor = Color.Transparent;
            label7.Location = new Point(8, 280);
            label7.Name = "label7";
            label7.Size = new Size(128, 24);
            label7.TabIndex = 24;
            label7.Text = "User Config Description:";
            label7.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBox_userDescription
            //
            textBox_userDescription.Location = new Point(136, 280);
            textBox_userDescription.MaxLength = 200;
            textBox_userDescription.Multiline = true;
            textBox_userDescription.Name = "textBox_userDescription";
            textBox_userDescription.Size = new Size(360, 48);
            textBox_userDescription.TabIndex = 23;
            textBox_userDescription.Text = "";
            textBox_userDescription.TextChanged += new EventHandler(generic_ChangedHandler);
            //
            // pictureBox1
            //
            pictureBox1.Enabled = false;
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(696, 8);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabIndex = 18;
            pictureBox1.TabStop = false;
            pictureBox1.Visible = false;
            //
            // checkBox_lowLatencyMode
            //
            checkBox_lowLatencyMode.Location = new Point(312, 56);
            checkBox_lowLatencyMode.Name = "checkBox_lowLatencyMode";
            checkBox_lowLatencyMode.Size = new Size(144, 32);
            checkBox_lowLatencyMode.TabIndex = 15;
            checkBox_lowLatencyMode.Text = "Low Latency Mode";
            checkBox_lowLatencyMode.CheckedChanged += new EventHandler(checkBox_lowLatencyMode_CheckedChanged);
            //
            // checkBox_slaveRepeaterMode
            //
            checkBox_slaveRepeaterMode.Location = new Point(312, 16);
            checkBox_slaveRepeaterMode.Name = "checkBox_slaveRepeaterMode";
            checkBox_slaveRepeaterMode.Size = new Size(144, 32);
            checkBox_slaveRepeaterMode.TabIndex = 14;
            checkBox_slaveRepeaterMode.Text = "Slave Repeater Mode";
            checkBox_slaveRepeaterMode.CheckedChanged += new EventHandler(checkBox_slaveRepeaterMode_CheckedChanged);
            //
            // comboBox_inputsEnabledDisabled
            //
            comboBox_inputsEnabledDisabled.Location = new Point(136, 184);
            comboBox_inputsEnabledDisabled.Name = "comboBox_inputsEnabledDisabled";
            comboBox_inputsEnabledDisabled.Size = new Size(80, 21);
            comboBox_inputsEnabledDisabled.TabIndex = 13;
            comboBox_inputsEnabledDisabled.Visible = false;
            comboBox_inputsEnabledDisabled.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // label4
            //
            label4.Location = new Point(48, 184);
            label4.Name = "label4";
            label4.Size = new Size(88, 24);
            label4.TabIndex = 12;
            label4.Text = "Inputs:";
            label4.TextAlign = ContentAlignment.MiddleRight;
            label4.Visible = false;
            //
            // comboBox_unitID
            //
            comboBox_unitID.Location = new Point(136, 64);
            comboBox_unitID.Name = "comboBox_unitID";
            comboBox_unitID.Size = new Size(80, 21);
            comboBox_unitID.TabIndex = 11;
            comboBox_unitID.SelectedIndexChanged += new EventHandler(comboBox_unitID_SelectedIndexChanged);
            //
            // checkBox_lowCurrentMode
            //
            checkBox_lowCurrentMode.Location = new Point(312, 96);
            checkBox_lowCurrentMode.Name = "checkBox_lowCurrentMode";
            checkBox_lowCurrentMode.Size = new Size(144, 32);
            checkBox_lowCurrentMode.TabIndex = 16;
            checkBox_lowCurrentMode.Text = "Low Power Mode";
            checkBox_lowCurrentMode.CheckedChanged += new EventHandler(checkBox_lowCurrentMode_CheckedChanged);
            //
            // textBox_networkID
            //
            textBox_networkID.Location = new Point(136, 144);
            textBox_networkID.MaxLength = 4;
            textBox_networkID.Name = "textBox_networkID";
            textBox_networkID.Size = new Size(72, 20);
            textBox_networkID.TabIndex = 9;
            textBox_networkID.Text = "";
            textBox_networkID.Validating += new CancelEventHandler(textBox_networkID_Validating);
            textBox_networkID.TextChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_freqKey
            //
            comboBox_freqKey.Location = new Point(136, 104);
            comboBox_freqKey.Name = "comboBox_freqKey";
            comboBox_freqKey.Size = new Size(80, 21);
            comboBox_freqKey.TabIndex = 8;
            comboBox_freqKey.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // label3
            //
            label3.Location = new Point(48, 144);
            label3.Name = "label3";
            label3.Size = new Size(88, 24);
            label3.TabIndex = 4;
            label3.Text = "Network ID:";
            label3.TextAlign = ContentAlignment.MiddleRight;
            //
            // label2
            //
            label2.Location = new Point(32, 104);
            label2.Name = "label2";
            label2.Size = new Size(104, 24);
            label2.TabIndex = 3;
            label2.Text = "Frequency Key:";
            label2.TextAlign = ContentAlignment.MiddleRight;
            //
            // checkBox_rfPerformanceMode
            //
            checkBox_rfPerformanceMode.Location = new Point(312, 136);
            checkBox_rfPerformanceMode.Name = "checkBox_rfPerformanceMode";
            checkBox_rfPerformanceMode.Size = new Size(144, 32);
            checkBox_rfPerformanceMode.TabIndex = 17;
            checkBox_rfPerformanceMode.Text = "RF Performance Mode";
            checkBox_rfPerformanceMode.CheckedChanged += new EventHandler(checkBox_rfPerformanceMode_CheckedChanged);
            //
            // label1
            //
            label1.Location = new Point(32, 64);
            label1.Name = "label1";
            label1.Size = new Size(104, 24);
            label1.TabIndex = 10;
            label1.Text = "Unit / MODBUS ID:";
            label1.TextAlign = ContentAlignment.MiddleRight;
            //
            // ultraTabPageControl2
            //
            ultraTabPageControl2.Controls.Add(label21);
            ultraTabPageControl2.Controls.Add(comboBox_delayMode4);
            ultraTabPageControl2.Controls.Add(comboBox_delayMode5);
            ultraTabPageControl2.Controls.Add(comboBox_delayMode6);
            ultraTabPageControl2.Controls.Add(comboBox_delayMode7);
            ultraTabPageControl2.Controls.Add(comboBox_delayMode8);
            ultraTabPageControl2.Controls.Add(comboBox_delayMode3);
            ultraTabPageControl2.Controls.Add(comboBox_delayMode2);
            ultraTabPageControl2.Controls.Add(comboBox_delayMode1);
            ultraTabPageControl2.Controls.Add(textBox_turnOffDelay8);
            ultraTabPageControl2.Controls.Add(textBox_turnOffDelay7);
            ultraTabPageControl2.Controls.Add(textBox_turnOffDelay6);
            ultraTabPageControl2.Controls.Add(textBox_turnOffDelay5);
            ultraTabPageControl2.Controls.Add(textBox_turnOffDelay4);
            ultraTabPageControl2.Controls.Add(textBox_turnOffDelay3);
            ultraTabPageControl2.Controls.Add(textBox_turnOffDelay2);
            ultraTabPageControl2.Controls.Add(textBox_turnOffDelay1);
            ultraTabPageControl2.Controls.Add(label8);
            ultraTabPageControl2.Controls.Add(comboBox_remoteID_8);
            ultraTabPageControl2.Controls.Add(comboBox_remoteInput_8);
            ultraTabPageControl2.Controls.Add(comboBox_failsafeTimeout_8);
            ultraTabPageControl2.Controls.Add(comboBox_failsafeState_8);
            ultraTabPageControl2.Controls.Add(comboBox_remoteID_7);
            ultraTabPageControl2.Controls.Add(comboBox_remoteInput_7);
            ultraTabPageControl2.Controls.Add(comboBox_failsafeTimeout_7);
            ultraTabPageControl2.Controls.Add(comboBox_failsafeState_7);
            ultraTabPageControl2.Controls.Add(comboBox_remoteID_6);
            ultraTabPageControl2.Controls.Add(comboBox_remoteInput_6);
            ultraTabPageControl2.Controls.Add(comboBox_failsafeTimeout_6);
            ultraTabPageControl2.Controls.Add(comboBox_failsafeState_6);
            ultraTabPageControl2.Controls.Add(comboBox_remoteID_5);
            ultraTabPageControl2.Controls.Add(comboBox_remoteInput_5);
            ultraTabPageControl2.Controls.Add(comboBox_failsafeTimeout_5);
            ultraTabPageControl2.Controls.Add(comboBox_failsafeState_5);
            ultraTabPageControl2.Controls.Add(comboBox_remoteID_4);
            ultraTabPageControl2.Controls.Add(comboBox_remoteInput_4);
            ultraTabPageControl2.Controls.Add(comboBox_failsafeTimeout_4);
            ultraTabPageControl2.Controls.Add(comboBox_failsafeState_4);
            ultraTabPageControl2.Controls.Add(comboBox_remoteID_3);
            ultraTabPageControl2.Controls.Add(comboBox_remoteInput_3);
            ultraTabPageControl2.Controls.Add(comboBox_failsafeTimeout_3);
            ultraTabPageControl2.Controls.Add(comboBox_failsafeState_3);
            ultraTabPageControl2.Controls.Add(comboBox_remoteID_2);
            ultraTabPageControl2.Controls.Add(comboBox_remoteInput_2);
            ultraTabPageControl2.Controls.Add(comboBox_failsafeTimeout_2);
            ultraTabPageControl2.Controls.Add(comboBox_failsafeState_2);
            ultraTabPageControl2.Controls.Add(comboBox_remoteID_1);
            ultraTabPageControl2.Controls.Add(comboBox_remoteInput_1);
            ultraTabPageControl2.Controls.Add(comboBox_failsafeTimeout_1);
            ultraTabPageControl2.Controls.Add(comboBox_failsafeState_1);
            ultraTabPageControl2.Controls.Add(label20);
            ultraTabPageControl2.Controls.Add(label19);
            ultraTabPageControl2.Controls.Add(label18);
            ultraTabPageControl2.Controls.Add(label17);
            ultraTabPageControl2.Controls.Add(label16);
            ultraTabPageControl2.Controls.Add(label15);
            ultraTabPageControl2.Controls.Add(label14);
            ultraTabPageControl2.Controls.Add(label13);
            ultraTabPageControl2.Controls.Add(label12);
            ultraTabPageControl2.Controls.Add(label5);
            ultraTabPageControl2.Controls.Add(label6);
            ultraTabPageControl2.Controls.Add(label11);
            ultraTabPageControl2.Controls.Add(label10);
            ultraTabPageControl2.Location = new Point(-10000, -10000);
            ultraTabPageControl2.Name = "ultraTabPageControl2";
            ultraTabPageControl2.Size = new Size(814, 406);
            //
            // label21
            //
            label21.BorderStyle = BorderStyle.FixedSingle;
            label21.Location = new Point(672, 48);
            label21.Name = "label21";
            label21.Size = new Size(96, 23);
            label21.TabIndex = 64;
            label21.Text = "Delay Mode";
            label21.TextAlign = ContentAlignment.MiddleCenter;
            label21.Visible = false;
            //
            // comboBox_delayMode4
            //
            comboBox_delayMode4.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_delayMode4.Location = new Point(680, 176);
            comboBox_delayMode4.Name = "comboBox_delayMode4";
            comboBox_delayMode4.Size = new Size(80, 21);
            comboBox_delayMode4.TabIndex = 63;
            comboBox_delayMode4.Visible = false;
            comboBox_delayMode4.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_delayMode5
            //
            comboBox_delayMode5.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_delayMode5.Location = new Point(680, 208);
            comboBox_delayMode5.Name = "comboBox_delayMode5";
            comboBox_delayMode5.Size = new Size(80, 21);
            comboBox_delayMode5.TabIndex = 62;
            comboBox_delayMode5.Visible = false;
            comboBox_delayMode5.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_delayMode6
            //
            comboBox_delayMode6.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_delayMode6.Location = new Point(680, 240);
            comboBox_delayMode6.Name = "comboBox_delayMode6";
            comboBox_delayMode6.Size = new Size(80, 21);
            comboBox_delayMode6.TabIndex = 61;
            comboBox_delayMode6.Visible = false;
            comboBox_delayMode6.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_delayMode7
            //
            comboBox_delayMode7.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_delayMode7.Location = new Point(680, 272);
            comboBox_delayMode7.Name = "comboBox_delayMode7";
            comboBox_delayMode7.Size = new Size(80, 21);
            comboBox_delayMode7.TabIndex = 60;
            comboBox_delayMode7.Visible = false;
            comboBox_delayMode7.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_delayMode8
            //
            comboBox_delayMode8.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_delayMode8.Location = new Point(680, 304);
            comboBox_delayMode8.Name = "comboBox_delayMode8";
            comboBox_delayMode8.Size = new Size(80, 21);
            comboBox_delayMode8.TabIndex = 59;
            comboBox_delayMode8.Visible = false;
            comboBox_delayMode8.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_delayMode3
            //
            comboBox_delayMode3.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_delayMode3.Location = new Point(680, 144);
            comboBox_delayMode3.Name = "comboBox_delayMode3";
            comboBox_delayMode3.Size = new Size(80, 21);
            comboBox_delayMode3.TabIndex = 58;
            comboBox_delayMode3.Visible = false;
            comboBox_delayMode3.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_delayMode2
            //
            comboBox_delayMode2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_delayMode2.Location = new Point(680, 112);
            comboBox_delayMode2.Name = "comboBox_delayMode2";
            comboBox_delayMode2.Size = new Size(80, 21);
            comboBox_delayMode2.TabIndex = 57;
            comboBox_delayMode2.Visible = false;
            comboBox_delayMode2.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_delayMode1
            //
            comboBox_delayMode1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_delayMode1.Location = new Point(680, 80);
            comboBox_delayMode1.Name = "comboBox_delayMode1";
            comboBox_delayMode1.Size = new Size(80, 21);
            comboBox_delayMode1.TabIndex = 56;
            comboBox_delayMode1.Visible = false;
            comboBox_delayMode1.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // textBox_turnOffDelay8
            //
            textBox_turnOffDelay8.Location = new Point(552, 304);
            textBox_turnOffDelay8.MaxLength = 8;
            textBox_turnOffDelay8.Name = "textBox_turnOffDelay8";
            textBox_turnOffDelay8.TabIndex = 55;
            textBox_turnOffDelay8.Text = "0";
            textBox_turnOffDelay8.Validating += new CancelEventHandler(textBox_turnOffDelay_Validating);
            textBox_turnOffDelay8.TextChanged += new EventHandler(generic_ChangedHandler);
            //
            // textBox_turnOffDelay7
            //
            textBox_turnOffDelay7.Location = new Point(552, 272);
            textBox_turnOffDelay7.MaxLength = 8;
            textBox_turnOffDelay7.Name = "textBox_turnOffDelay7";
            textBox_turnOffDelay7.TabIndex = 54;
            textBox_turnOffDelay7.Text = "0";
            textBox_turnOffDelay7.Validating += new CancelEventHandler(textBox_turnOffDelay_Validating);
            textBox_turnOffDelay7.TextChanged += new EventHandler(generic_ChangedHandler);
            //
            // textBox_turnOffDelay6
            //
            textBox_turnOffDelay6.Location = new Point(552, 240);
            textBox_turnOffDelay6.MaxLength = 8;
            textBox_turnOffDelay6.Name = "textBox_turnOffDelay6";
            textBox_turnOffDelay6.TabIndex = 53;
            textBox_turnOffDelay6.Text = "0";
            textBox_turnOffDelay6.Validating += new CancelEventHandler(textBox_turnOffDelay_Validating);
            textBox_turnOffDelay6.TextChanged += new EventHandler(generic_ChangedHandler);
            //
            // textBox_turnOffDelay5
            //
            textBox_turnOffDelay5.Location = new Point(552, 208);
            textBox_turnOffDelay5.MaxLength = 8;
            textBox_turnOffDelay5.Name = "textBox_turnOffDelay5";
            textBox_turnOffDelay5.TabIndex = 52;
            textBox_turnOffDelay5.Text = "0";
            textBox_turnOffDelay5.Validating += new CancelEventHandler(textBox_turnOffDelay_Validating);
            textBox_turnOffDelay5.TextChanged += new EventHandler(generic_ChangedHandler);
            //
            // textBox_turnOffDelay4
            //
            textBox_turnOffDelay4.Location = new Point(552, 176);
            textBox_turnOffDelay4.MaxLength = 8;
            textBox_turnOffDelay4.Name = "textBox_turnOffDelay4";
            textBox_turnOffDelay4.TabIndex = 51;
            textBox_turnOffDelay4.Text = "0";
            textBox_turnOffDelay4.Validating += new CancelEventHandler(textBox_turnOffDelay_Validating);
            textBox_turnOffDelay4.TextChanged += new EventHandler(generic_ChangedHandler);
            //
            // textBox_turnOffDelay3
            //
            textBox_turnOffDelay3.Location = new Point(552, 144);
            textBox_turnOffDelay3.MaxLength = 8;
            textBox_turnOffDelay3.Name = "textBox_turnOffDelay3";
            textBox_turnOffDelay3.TabIndex = 50;
            textBox_turnOffDelay3.Text = "0";
            textBox_turnOffDelay3.Validating += new CancelEventHandler(textBox_turnOffDelay_Validating);
            textBox_turnOffDelay3.TextChanged += new EventHandler(generic_ChangedHandler);
            //
            // textBox_turnOffDelay2
            //
            textBox_turnOffDelay2.Location = new Point(552, 112);
            textBox_turnOffDelay2.MaxLength = 8;
            textBox_turnOffDelay2.Name = "textBox_turnOffDelay2";
            textBox_turnOffDelay2.TabIndex = 49;
            textBox_turnOffDelay2.Text = "0";
            textBox_turnOffDelay2.Validating += new CancelEventHandler(textBox_turnOffDelay_Validating);
            textBox_turnOffDelay2.TextChanged += new EventHandler(generic_ChangedHandler);
            //
            // textBox_turnOffDelay1
            //
            textBox_turnOffDelay1.Location = new Point(552, 80);
            textBox_turnOffDelay1.MaxLength = 8;
            textBox_turnOffDelay1.Name = "textBox_turnOffDelay1";
            textBox_turnOffDelay1.TabIndex = 48;
            textBox_turnOffDelay1.Text = "0";
            textBox_turnOffDelay1.Validating += new CancelEventHandler(textBox_turnOffDelay_Validating);
            textBox_turnOffDelay1.TextChanged += new EventHandler(generic_ChangedHandler);
            //
            // label8
            //
            label8.BorderStyle = BorderStyle.FixedSingle;
            label8.Location = new Point(544, 48);
            label8.Name = "label8";
            label8.Size = new Size(120, 23);
            label8.TabIndex = 47;
            label8.Text = "Turn Off Delay (ms)";
            label8.TextAlign = ContentAlignment.MiddleCenter;
            //
            // comboBox_remoteID_8
            //
            comboBox_remoteID_8.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_remoteID_8.Location = new Point(112, 304);
            comboBox_remoteID_8.Name = "comboBox_remoteID_8";
            comboBox_remoteID_8.Size = new Size(80, 21);
            comboBox_remoteID_8.TabIndex = 46;
            comboBox_remoteID_8.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_remoteInput_8
            //
            comboBox_remoteInput_8.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_remoteInput_8.Location = new Point(216, 304);
            comboBox_remoteInput_8.Name = "comboBox_remoteInput_8";
            comboBox_remoteInput_8.Size = new Size(80, 21);
            comboBox_remoteInput_8.TabIndex = 45;
            comboBox_remoteInput_8.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_failsafeTimeout_8
            //
            comboBox_failsafeTimeout_8.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_failsafeTimeout_8.Location = new Point(336, 304);
            comboBox_failsafeTimeout_8.Name = "comboBox_failsafeTimeout_8";
            comboBox_failsafeTimeout_8.Size = new Size(80, 21);
            comboBox_failsafeTimeout_8.TabIndex = 44;
            comboBox_failsafeTimeout_8.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_failsafeState_8
            //
            comboBox_failsafeState_8.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_failsafeState_8.Location = new Point(448, 304);
            comboBox_failsafeState_8.Name = "comboBox_failsafeState_8";
            comboBox_failsafeState_8.Size = new Size(80, 21);
            comboBox_failsafeState_8.TabIndex = 43;
            comboBox_failsafeState_8.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_remoteID_7
            //
            comboBox_remoteID_7.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_remoteID_7.Location = new Point(112, 272);
            comboBox_remoteID_7.Name = "comboBox_remoteID_7";
            comboBox_remoteID_7.Size = new Size(80, 21);
            comboBox_remoteID_7.TabIndex = 42;
            comboBox_remoteID_7.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_remoteInput_7
            //
            comboBox_remoteInput_7.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_remoteInput_7.Location = new Point(216, 272);
            comboBox_remoteInput_7.Name = "comboBox_remoteInput_7";
            comboBox_remoteInput_7.Size = new Size(80, 21);
            comboBox_remoteInput_7.TabIndex = 41;
            comboBox_remoteInput_7.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_failsafeTimeout_7
            //
            comboBox_failsafeTimeout_7.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_failsafeTimeout_7.Location = new Point(336, 272);
            comboBox_failsafeTimeout_7.Name = "comboBox_failsafeTimeout_7";
            comboBox_failsafeTimeout_7.Size = new Size(80, 21);
            comboBox_failsafeTimeout_7.TabIndex = 40;
            comboBox_failsafeTimeout_7.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_failsafeState_7
            //
            comboBox_failsafeState_7.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_failsafeState_7.Location = new Point(448, 272);
            comboBox_failsafeState_7.Name = "comboBox_failsafeState_7";
            comboBox_failsafeState_7.Size = new Size(80, 21);
            comboBox_failsafeState_7.TabIndex = 39;
            comboBox_failsafeState_7.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_remoteID_6
            //
            comboBox_remoteID_6.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_remoteID_6.Location = new Point(112, 240);
            comboBox_remoteID_6.Name = "comboBox_remoteID_6";
            comboBox_remoteID_6.Size = new Size(80, 21);
            comboBox_remoteID_6.TabIndex = 38;
            comboBox_remoteID_6.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_remoteInput_6
            //
            comboBox_remoteInput_6.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_remoteInput_6.Location = new Point(216, 240);
            comboBox_remoteInput_6.Name = "comboBox_remoteInput_6";
            comboBox_remoteInput_6.Size = new Size(80, 21);
            comboBox_remoteInput_6.TabIndex = 37;
            comboBox_remoteInput_6.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_failsafeTimeout_6
            //
            comboBox_failsafeTimeout_6.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_failsafeTimeout_6.Location = new Point(336, 240);
            comboBox_failsafeTimeout_6.Name = "comboBox_failsafeTimeout_6";
            comboBox_failsafeTimeout_6.Size = new Size(80, 21);
            comboBox_failsafeTimeout_6.TabIndex = 36;
            comboBox_failsafeTimeout_6.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_failsafeState_6
            //
            comboBox_failsafeState_6.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_failsafeState_6.Location = new Point(448, 240);
            comboBox_failsafeState_6.Name = "comboBox_failsafeState_6";
            comboBox_failsafeState_6.Size = new Size(80, 21);
            comboBox_failsafeState_6.TabIndex = 35;
            comboBox_failsafeState_6.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_remoteID_5
            //
            comboBox_remoteID_5.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_remoteID_5.Location = new Point(112, 208);
            comboBox_remoteID_5.Name = "comboBox_remoteID_5";
            comboBox_remoteID_5.Size = new Size(80, 21);
            comboBox_remoteID_5.TabIndex = 34;
            comboBox_remoteID_5.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_remoteInput_5
            //
            comboBox_remoteInput_5.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_remoteInput_5.Location = new Point(216, 208);
            comboBox_remoteInput_5.Name = "comboBox_remoteInput_5";
            comboBox_remoteInput_5.Size = new Size(80, 21);
            comboBox_remoteInput_5.TabIndex = 33;
            comboBox_remoteInput_5.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_failsafeTimeout_5
            //
            comboBox_failsafeTimeout_5.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_failsafeTimeout_5.Location = new Point(336, 208);
            comboBox_failsafeTimeout_5.Name = "comboBox_failsafeTimeout_5";
            comboBox_failsafeTimeout_5.Size = new Size(80, 21);
            comboBox_failsafeTimeout_5.TabIndex = 32;
            comboBox_failsafeTimeout_5.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_failsafeState_5
            //
            comboBox_failsafeState_5.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_failsafeState_5.Location = new Point(448, 208);
            comboBox_failsafeState_5.Name = "comboBox_failsafeState_5";
            comboBox_failsafeState_5.Size = new Size(80, 21);
            comboBox_failsafeState_5.TabIndex = 31;
            comboBox_failsafeState_5.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_remoteID_4
            //
            comboBox_remoteID_4.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_remoteID_4.Location = new Point(112, 176);
            comboBox_remoteID_4.Name = "comboBox_remoteID_4";
            comboBox_remoteID_4.Size = new Size(80, 21);
            comboBox_remoteID_4.TabIndex = 30;
            comboBox_remoteID_4.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_remoteInput_4
            //
            comboBox_remoteInput_4.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_remoteInput_4.Location = new Point(216, 176);
            comboBox_remoteInput_4.Name = "comboBox_remoteInput_4";
            comboBox_remoteInput_4.Size = new Size(80, 21);
            comboBox_remoteInput_4.TabIndex = 29;
            comboBox_remoteInput_4.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_failsafeTimeout_4
            //
            comboBox_failsafeTimeout_4.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_failsafeTimeout_4.Location = new Point(336, 176);
            comboBox_failsafeTimeout_4.Name = "comboBox_failsafeTimeout_4";
            comboBox_failsafeTimeout_4.Size = new Size(80, 21);
            comboBox_failsafeTimeout_4.TabIndex = 28;
            comboBox_failsafeTimeout_4.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_failsafeState_4
            //
            comboBox_failsafeState_4.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_failsafeState_4.Location = new Point(448, 176);
            comboBox_failsafeState_4.Name = "comboBox_failsafeState_4";
            comboBox_failsafeState_4.Size = new Size(80, 21);
            comboBox_failsafeState_4.TabIndex = 27;
            comboBox_failsafeState_4.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_remoteID_3
            //
            comboBox_remoteID_3.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_remoteID_3.Location = new Point(112, 144);
            comboBox_remoteID_3.Name = "comboBox_remoteID_3";
            comboBox_remoteID_3.Size = new Size(80, 21);
            comboBox_remoteID_3.TabIndex = 26;
            comboBox_remoteID_3.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_remoteInput_3
            //
            comboBox_remoteInput_3.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_remoteInput_3.Location = new Point(216, 144);
            comboBox_remoteInput_3.Name = "comboBox_remoteInput_3";
            comboBox_remoteInput_3.Size = new Size(80, 21);
            comboBox_remoteInput_3.TabIndex = 25;
            comboBox_remoteInput_3.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_failsafeTimeout_3
            //
            comboBox_failsafeTimeout_3.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_failsafeTimeout_3.Location = new Point(336, 144);
            comboBox_failsafeTimeout_3.Name = "comboBox_failsafeTimeout_3";
            comboBox_failsafeTimeout_3.Size = new Size(80, 21);
            comboBox_failsafeTimeout_3.TabIndex = 24;
            comboBox_failsafeTimeout_3.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_failsafeState_3
            //
            comboBox_failsafeState_3.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_failsafeState_3.Location = new Point(448, 144);
            comboBox_failsafeState_3.Name = "comboBox_failsafeState_3";
            comboBox_failsafeState_3.Size = new Size(80, 21);
            comboBox_failsafeState_3.TabIndex = 23;
            comboBox_failsafeState_3.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_remoteID_2
            //
            comboBox_remoteID_2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_remoteID_2.Location = new Point(112, 112);
            comboBox_remoteID_2.Name = "comboBox_remoteID_2";
            comboBox_remoteID_2.Size = new Size(80, 21);
            comboBox_remoteID_2.TabIndex = 22;
            comboBox_remoteID_2.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_remoteInput_2
            //
            comboBox_remoteInput_2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_remoteInput_2.Location = new Point(216, 112);
            comboBox_remoteInput_2.Name = "comboBox_remoteInput_2";
            comboBox_remoteInput_2.Size = new Size(80, 21);
            comboBox_remoteInput_2.TabIndex = 21;
            comboBox_remoteInput_2.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_failsafeTimeout_2
            //
            comboBox_failsafeTimeout_2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_failsafeTimeout_2.Location = new Point(336, 112);
            comboBox_failsafeTimeout_2.Name = "comboBox_failsafeTimeout_2";
            comboBox_failsafeTimeout_2.Size = new Size(80, 21);
            comboBox_failsafeTimeout_2.TabIndex = 20;
            comboBox_failsafeTimeout_2.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_failsafeState_2
            //
            comboBox_failsafeState_2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_failsafeState_2.Location = new Point(448, 112);
            comboBox_failsafeState_2.Name = "comboBox_failsafeState_2";
            comboBox_failsafeState_2.Size = new Size(80, 21);
            comboBox_failsafeState_2.TabIndex = 19;
            comboBox_failsafeState_2.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_remoteID_1
            //
            comboBox_remoteID_1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_remoteID_1.Location = new Point(112, 80);
            comboBox_remoteID_1.Name = "comboBox_remoteID_1";
            comboBox_remoteID_1.Size = new Size(80, 21);
            comboBox_remoteID_1.TabIndex = 18;
            comboBox_remoteID_1.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_remoteInput_1
            //
            comboBox_remoteInput_1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_remoteInput_1.Location = new Point(216, 80);
            comboBox_remoteInput_1.Name = "comboBox_remoteInput_1";
            comboBox_remoteInput_1.Size = new Size(80, 21);
            comboBox_remoteInput_1.TabIndex = 17;
            comboBox_remoteInput_1.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_failsafeTimeout_1
            //
            comboBox_failsafeTimeout_1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_failsafeTimeout_1.Location = new Point(336, 80);
            comboBox_failsafeTimeout_1.Name = "comboBox_failsafeTimeout_1";
            comboBox_failsafeTimeout_1.Size = new Size(80, 21);
            comboBox_failsafeTimeout_1.TabIndex = 16;
            comboBox_failsafeTimeout_1.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // comboBox_failsafeState_1
            //
            comboBox_failsafeState_1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_failsafeState_1.Location = new Point(448, 80);
            comboBox_failsafeState_1.Name = "comboBox_failsafeState_1";
            comboBox_failsafeState_1.Size = new Size(80, 21);
            comboBox_failsafeState_1.TabIndex = 15;
            comboBox_failsafeState_1.SelectedIndexChanged += new EventHandler(generic_ChangedHandler);
            //
            // label20
            //
            label20.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label20.Location = new Point(56, 304);
            label20.Name = "label20";
            label20.Size = new Size(20, 23);
            label20.TabIndex = 12;
            label20.Text = "8";
            label20.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label19
            //
            label19.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label19.Location = new Point(56, 272);
            label19.Name = "label19";
            label19.Size = new Size(20, 23);
            label19.TabIndex = 11;
            label19.Text = "7";
            label19.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label18
            //
            label18.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label18.Location = new Point(56, 240);
            label18.Name = "label18";
            label18.Size = new Size(20, 23);
            label18.TabIndex = 10;
            label18.Text = "6";
            label18.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label17
            //
            label17.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label17.Location = new Point(56, 208);
            label17.Name = "label17";
            label17.Size = new Size(20, 23);
            label17.TabIndex = 9;
            label17.Text = "5";
            label17.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label16
            //
            label16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label16.Location = new Point(56, 176);
            label16.Name = "label16";
            label16.Size = new Size(20, 23);
            label16.TabIndex = 8;
            label16.Text = "4";
            label16.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label15
            //
            label15.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label15.Location = new Point(56, 144);
            label15.Name = "label15";
            label15.Size = new Size(20, 23);
            label15.TabIndex = 7;
            label15.Text = "3";
            label15.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label14
            //
            label14.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label14.Location = new Point(56, 112);
            label14.Name = "label14";
            label14.Size = new Size(20, 23);
            label14.TabIndex = 6;
            label14.Text = "2";
            label14.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label13
            //
            label13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label13.Location = new Point(56, 80);
            label13.Name = "label13";
            label13.Size = new Size(20, 23);
            label13.TabIndex = 5;
            label13.Text = "1";
            label13.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label12
            //
            label12.BorderStyle = BorderStyle.FixedSingle;
            label12.Location = new Point(440, 48);
            label12.Name = "label12";
            label12.Size = new Size(96, 23);
            label12.TabIndex = 4;
            label12.Text = "Failsafe State";
            label12.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label5
            //
            label5.BorderStyle = BorderStyle.FixedSingle;
            label5.Location = new Point(32, 48);
            label5.Name = "label5";
            label5.Size = new Size(64, 23);
            label5.TabIndex = 0;
            label5.Text = "Output #";
            label5.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label6
            //
            label6.BorderStyle = BorderStyle.FixedSingle;
            label6.Location = new Point(104, 48);
            label6.Name = "label6";
            label6.Size = new Size(96, 23);
            label6.TabIndex = 1;
            label6.Text = "Remote Unit ID";
            label6.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label11
            //
            label11.BorderStyle = BorderStyle.FixedSingle;
            label11.Location = new Point(312, 48);
            label11.Name = "label11";
            label11.Size = new Size(120, 23);
            label11.TabIndex = 3;
            label11.Text = "Failsafe Timeout (ms)";
            label11.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label10
            //
            label10.BorderStyle = BorderStyle.FixedSingle;
            label10.Location = new Point(208, 48);
            label10.Name = "label10";
            label10.Size = new Size(96, 23);
            label10.TabIndex = 2;
            label10.Text = "Remote Input #";
            label10.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label_templateName
            //
            label_templateName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label_templateName.ForeColor = Color.Blue;
            label_templateName.Location = new Point(8, 16);
            label_templateName.Name = "label_templateName";
            label_templateName.Size = new Size(624, 24);
            label_templateName.TabIndex = 19;
            label_templateName.Text = "N/A";
            label_templateName.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label_radioFirmware
            //
            label_radioFirmware.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label_radioFirmware.ForeColor = Color.Blue;
            label_radioFirmware.Location = new Point(8, 16);
            label_radioFirmware.Name = "label_radioFirmware";
            label_radioFirmware.Size = new Size(136, 48);
            label_radioFirmware.TabIndex = 2;
            label_radioFirmware.Text = "--";
            label_radioFirmware.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label_radioSerialNumber
            //
            label_radioSerialNumber.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label_radioSerialNumber.ForeColor = Color.Blue;
            label_radioSerialNumber.Location = new Point(8, 16);
            label_radioSerialNumber.Name = "label_radioSerialNumber";
            label_radioSerialNumber.Size = new Size(136, 24);
            label_radioSerialNumber.TabIndex = 4;
            label_radioSerialNumber.Text = "--";
            label_radioSerialNumber.TextAlign = ContentAlignment.MiddleCenter;
            //
            // ultraTabControl1
            //
            ultraTabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            appearance1.BackColor = Color.White;
            appearance1.BorderColor = Color.DarkGray;
            ultraTabControl1.Appearance = appearance1;
            ultraTabControl1.BackColor = Color.White;
            ultraTabControl1.Controls.Add(ultraTabSharedControlsPage1);
            ultraTabControl1.Controls.Add(ultraTabPageControl1);
            ultraTabControl1.Controls.Add(ultraTabPageControl2);
            ultraTabControl1.Location = new Point(-1, 144);
            ultraTabControl1.Name = "ultraTabControl1";
            ultraTabControl1.SharedControlsPage = ultraTabSharedControlsPage1;
            ultraTabControl1.Size = new Size(818, 429);
            ultraTabControl1.Style = (Infragistics.Win.UltraWinTabControl.UltraTabControlStyle)4;
            ultraTabControl1.SupportThemes = false;
            appearance2.BackColor = Color.Gainsboro;
            ultraTabControl1.TabHeaderAreaAppearance = appearance2;
            ultraTabControl1.TabIndex = 18;
            ultraTabControl1.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.TabPage = ultraTabPageControl1;
            ultraTab1.Text = "Key Parameters";
            ultraTab2.TabPage = ultraTabPageControl2;
            ultraTab2.Text = "Outputs";
            ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                ultraTab1,
                ultraTab2});
            //
            // ultraTabSharedControlsPage1
            //
            ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            ultraTabSharedControlsPage1.Size = new Size(814, 406);
            //
            // panel1
            //
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BackColor = Color.White;
            panel1.Controls.Add(groupBox_templateDescription);
            panel1.Controls.Add(groupBox_templateName);
            panel1.Controls.Add(groupBox_firmware);
            panel1.Controls.Add(groupBox_serialNumber);
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(816, 144);
            panel1.TabIndex = 19;
            //
            // groupBox_templateDescription
            //
            groupBox_templateDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox_templateDescription.Controls.Add(label_templateDescription);
            groupBox_templateDescription.Enabled = false;
            groupBox_templateDescription.Location = new Point(168, 64);
            groupBox_templateDescription.Name = "groupBox_templateDescription";
            groupBox_templateDescription.Size = new Size(640, 72);
            groupBox_templateDescription.TabIndex = 3;
            groupBox_templateDescription.TabStop = false;
            groupBox_templateDescription.Text = "Template (Driver) Description";
            //
            // label_templateDescription
            //
            label_templateDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label_templateDescription.ForeColor = Color.Blue;
            label_templateDescription.Location = new Point(8, 16);
            label_templateDescription.Name = "label_templateDescription";
            label_templateDescription.Size = new Size(624, 48);
            label_templateDescription.TabIndex = 0;
            label_templateDescription.Text = "N/A";
            label_templateDescription.TextAlign = ContentAlignment.MiddleCenter;
            //
            // groupBox_templateName
            //
            groupBox_templateName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox_templateName.Controls.Add(label_templateName);
            groupBox_templateName.Enabled = false;
            groupBox_templateName.Location = new Point(168, 8);
            groupBox_templateName.Name = "groupBox_templateName";
            groupBox_templateName.Size = new Size(640, 48);
            groupBox_templateName.TabIndex = 2;
            groupBox_templateName.TabStop = false;
            groupBox_templateName.Text = "Template (Driver) Name";
            //
            // groupBox_firmware
            //
            groupBox_firmware.Controls.Add(label_radioFirmware);
            groupBox_firmware.Location = new Point(8, 64);
            groupBox_firmware.Name = "groupBox_firmware";
            groupBox_firmware.Size = new Size(152, 72);
            groupBox_firmware.TabIndex = 1;
            groupBox_firmware.TabStop = false;
            groupBox_firmware.Text = "Firmware";
            //
            // groupBox_serialNumber
            //
            groupBox_serialNumber.Controls.Add(label_radioSerialNumber);
            groupBox_serialNumber.Location = new Point(8, 8);
            groupBox_serialNumber.Name = "groupBox_serialNumber";
            groupBox_serialNumber.Size = new Size(152, 48);
            groupBox_serialNumber.TabIndex = 0;
            groupBox_serialNumber.TabStop = false;
            groupBox_serialNumber.Text = "Serial Number";
            //
            // DIO
            //
            BackColor = Color.Gainsboro;
            Controls.Add(panel1);
            Controls.Add(ultraTabControl1);
            Name = "DIO";
            Size = new Size(816, 576);
            ultraTabPageControl1.ResumeLayout(false);
            ultraTabPageControl2.ResumeLayout(false);
            ((ISupportInitialize)ultraTabControl1).EndInit();
            ultraTabControl1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            groupBox_templateDescription.ResumeLayout(false);
            groupBox_templateName.ResumeLayout(false);
            groupBox_firmware.ResumeLayout(false);
            groupBox_serialNumber.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
