/*
 * Runs a live radio diagnostics view inside an MDI parent and keeps it fed from a packet parser.
 * connect() asks the user for a serial or TCP link, then builds a fresh data manager and parser
 * and starts the parser. Packets arrive on the parser thread, are marshalled to the UI thread,
 * added to the data manager, and passed to update(). update() counts packets to load the chart's X
 * axis once and to refresh averages, colour bands and chart Y values every tenth packet. Pausing
 * freezes the display and enables document(), which draws the frozen chart and averages into a
 * one-page PDF. disconnect() and the Closing handler share _parser, and disconnect() sets it back
 * to null.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Chart;
using System.IO;
using System.Reflection;
using Norlavik;

namespace LocalDiagnostics {
    /// <summary>
    /// Summary description for frm_LocalDiag.
    /// </summary>
    public class frm_LocalDiag : System.Windows.Forms.Form
    {
        #region private members
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel frm_LocalDiag_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frm_LocalDiag_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frm_LocalDiag_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frm_LocalDiag_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frm_LocalDiag_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.Panel panStatus;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraGroupBox statusGradientGroup;
        private System.Windows.Forms.Label labStatusLeft;
        private System.Windows.Forms.Label labStatusRight;
        private System.Windows.Forms.Panel panStatusSplit;
        /// <summary>
        /// Ticks once a second from construction onward, connected or not, and only updates the
        /// clock text in the status bar.
        /// </summary>
        private System.Windows.Forms.Timer timerSystem;
        /// <summary>
        /// Group 0 holds two series, signal first and noise second. update() and document() rely on
        /// that order.
        /// </summary>
        private C1.Win.C1Chart.C1Chart c1Chart1;
        private System.Windows.Forms.Label label_AvgSNR;
        private System.Windows.Forms.Label label_AvgSNR_Value;
        private System.Windows.Forms.Label label_AvgSignal;
        private System.Windows.Forms.Label label_AvgSignal_Value;
        private System.Windows.Forms.Label label_AvgNoise;
        private System.Windows.Forms.Label label_AvgNoise_Value;
        private System.Windows.Forms.Label label_AvgVSWR;
        private System.Windows.Forms.Label label_XmitCurrent;
        private System.Windows.Forms.Label label_PacketCount;
        private System.Windows.Forms.Label label_AvgVSWR_Value;
        private System.Windows.Forms.Label label_XmitCurrent_Value;
        private System.Windows.Forms.Label label_PacketCount_Value;
        private System.Windows.Forms.Label label_dB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.ComponentModel.IContainer components;

        // local variables
        private LocalDiagParser _parser;
        /// <summary>
        /// Replaced on every confirmed connect and read by update() and document(). It stays null
        /// until the first connect succeeds.
        /// </summary>
        private LocalDiagDataManager _dataManager;
        /// <summary>
        /// Decides whether the Connect tool connects or disconnects. It also lets a parser
        /// disconnect event skip a disconnect() the user already ran.
        /// </summary>
        private bool _connected = false;
        /// <summary>
        /// Set from the dialog on each confirmed connect. It picks whether the parser is built from
        /// a serial port or a TCP socket.
        /// </summary>
        private int _connectionMode = frmConnect.CONNECTION_MODE_SERIAL; // default to serial
        /// <summary>
        /// Counts 1 to CHART_UPDATE_CYCLE and is then reset by update(). The display refreshes only
        /// on the packet where it equals CHART_UPDATE_CYCLE.
        /// </summary>
        private int _cycleCount = 0;
        /// <summary>
        /// Counts every unpaused packet since the last connect and is never reset in between. It
        /// drives the X-axis load at 112 and the warm-up past 224.
        /// </summary>
        private int _totalCycles = 0;
        /// <summary>
        /// Passed to the parser and data manager. Here it also gates console output and the
        /// disconnect error dialog.
        /// </summary>
        private bool _debug = true;
        /// <summary>
        /// Mirrors the Pause state button. While true, packets are dropped in newPacketEvent and
        /// the Document tool is enabled.
        /// </summary>
        private bool _paused = false;

        // constants

        // Signal to Noise Ratio
        private const int SNR_GOOD = 25;
        private const int SNR_MARGINAL = 20;
        /// <summary>
        /// SNR thresholds are in dB. A value equal to SNR_POOR counts as poor, and one equal to
        /// SNR_GOOD still counts as marginal.
        /// </summary>
        private const int SNR_POOR = 15;

        // Voltage Standing Wave Ratio
        private const int VSWR_GOOD = 10;
        private const int VSWR_MARGINAL = 20;
        private const int VSWR_POOR = 30;

        // Chart Update Cycle
        private const int CHART_UPDATE_CYCLE = 10; // 10 packets

        // PDF document
        private C1.C1Pdf.C1PdfDocument pdfDoc;
        #endregion
        // constructors

        public frm_LocalDiag( Form mdiform )
        {
            // Must run first, because connect() writes to the status label and toolbar tools that
            // are created here.
            InitializeComponent();

            // Set before Show() so the form opens as a child window of the given MDI form.
            this.MdiParent = mdiform;

            // The form is shown before connect() so the connection dialog opens over a visible
            // form.
            Show();

            // If the user cancels the dialog here, the form stays open and unconnected, and the
            // Connect tool can try again.
            connect();
        }

        /// <summary>
        /// The components container holds the toolbar manager and the timer, since both were
        /// created with it. Disposing it releases both.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("menuBar");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuFile = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuFile");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuTools = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuTools");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("buttonBar");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolConnect = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolConnect");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolPause = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolPause", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolDocument = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolDocument");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuFile1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuConnect = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolConnect");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuClose = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuClose");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuTools2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuTools");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuDocument = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolDocument");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolConnect2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolConnect");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolDocument2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolDocument");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuCloseBar = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuClose");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolPauseBar = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolPause", "");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.frm_LocalDiag_Fill_Panel = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_dB = new System.Windows.Forms.Label();
            this.label_PacketCount_Value = new System.Windows.Forms.Label();
            this.label_XmitCurrent_Value = new System.Windows.Forms.Label();
            this.label_AvgVSWR_Value = new System.Windows.Forms.Label();
            this.label_PacketCount = new System.Windows.Forms.Label();
            this.label_XmitCurrent = new System.Windows.Forms.Label();
            this.label_AvgVSWR = new System.Windows.Forms.Label();
            this.label_AvgNoise_Value = new System.Windows.Forms.Label();
            this.label_AvgNoise = new System.Windows.Forms.Label();
            this.label_AvgSignal_Value = new System.Windows.Forms.Label();
            this.label_AvgSignal = new System.Windows.Forms.Label();
            this.label_AvgSNR_Value = new System.Windows.Forms.Label();
            this.label_AvgSNR = new System.Windows.Forms.Label();
            this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
            this._frm_LocalDiag_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.panStatus = new System.Windows.Forms.Panel();
            this.statusGradientGroup = new Infragistics.Win.Misc.UltraGroupBox();
            this.labStatusLeft = new System.Windows.Forms.Label();
            this.panStatusSplit = new System.Windows.Forms.Panel();
            this.labStatusRight = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this._frm_LocalDiag_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frm_LocalDiag_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frm_LocalDiag_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.timerSystem = new System.Windows.Forms.Timer(this.components);
            this.pdfDoc = new C1.C1Pdf.C1PdfDocument();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.frm_LocalDiag_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit();
            this.panStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusGradientGroup)).BeginInit();
            this.statusGradientGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.AlwaysShowFullMenus = true;
            appearance1.BackColorDisabled = System.Drawing.Color.Gray;
            this.ultraToolbarsManager1.Appearance = appearance1;
            this.ultraToolbarsManager1.DesignerFlags = 1;
            appearance2.BackColor = System.Drawing.Color.Gainsboro;
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            appearance2.BackGradientAlignment = Infragistics.Win.GradientAlignment.Form;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraToolbarsManager1.DockAreaAppearance = appearance2;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(20, 20);
            this.ultraToolbarsManager1.LockToolbars = true;
            appearance17.BackColor = System.Drawing.Color.Gainsboro;
            this.ultraToolbarsManager1.MenuSettings.Appearance = appearance17;
            this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            this.ultraToolbarsManager1.SupportThemes = false;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // ultraToolbar1
            // 
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            appearance10.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            ultraToolbar1.Settings.Appearance = appearance10;
            ultraToolbar1.Text = "menuBar";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            menuFile,
            menuTools});
            // 
            // ultraToolbar2
            // 
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            appearance11.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            ultraToolbar2.Settings.Appearance = appearance11;
            ultraToolbar2.Text = "buttonBar";
            ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolConnect,
            toolPause,
            toolDocument});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
            // 
            // menuFile1
            // 
            menuFile1.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            menuFile1.SharedProps.Caption = "File";
            menuFile1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            menuClose.InstanceProps.IsFirstInGroup = true;
            menuFile1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            menuConnect,
            menuClose});
            // 
            // menuTools2
            // 
            menuTools2.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            menuTools2.SharedProps.Caption = "Tools";
            menuTools2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            menuDocument});
            // 
            // toolConnect2
            // 
            toolConnect2.SharedProps.Caption = "Connect";
            toolConnect2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            // 
            // toolDocument2
            // 
            toolDocument2.SharedProps.Caption = "Document";
            toolDocument2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            toolDocument2.SharedProps.Enabled = false;
            // 
            // menuCloseBar
            // 
            menuCloseBar.SharedProps.Caption = "Close Local Diagnostics";
            // 
            // toolPauseBar
            // 
            toolPauseBar.SharedProps.Caption = "Pause";
            toolPauseBar.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            toolPauseBar.SharedProps.Enabled = false;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            menuFile1,
            menuTools2,
            toolConnect2,
            toolDocument2,
            menuCloseBar,
            toolPauseBar});
            // 
            // frm_LocalDiag_Fill_Panel
            // 
            this.frm_LocalDiag_Fill_Panel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label6);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label5);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label4);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label3);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label2);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label1);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label_dB);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label_PacketCount_Value);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label_XmitCurrent_Value);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label_AvgVSWR_Value);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label_PacketCount);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label_XmitCurrent);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label_AvgVSWR);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label_AvgNoise_Value);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label_AvgNoise);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label_AvgSignal_Value);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label_AvgSignal);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label_AvgSNR_Value);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.label_AvgSNR);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.c1Chart1);
            this.frm_LocalDiag_Fill_Panel.Controls.Add(this.panStatus);
            this.frm_LocalDiag_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.frm_LocalDiag_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frm_LocalDiag_Fill_Panel.Location = new System.Drawing.Point(0, 54);
            this.frm_LocalDiag_Fill_Panel.Name = "frm_LocalDiag_Fill_Panel";
            this.frm_LocalDiag_Fill_Panel.Size = new System.Drawing.Size(998, 616);
            this.frm_LocalDiag_Fill_Panel.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.BackColor = System.Drawing.Color.Red;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(96, 559);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 16);
            this.label6.TabIndex = 20;
            this.label6.Text = "Poor";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.BackColor = System.Drawing.Color.Yellow;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(96, 539);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 16);
            this.label5.TabIndex = 19;
            this.label5.Text = "Marginal";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.BackColor = System.Drawing.Color.LawnGreen;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(96, 520);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 16);
            this.label4.TabIndex = 18;
            this.label4.Text = "Good";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(712, 552);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 23);
            this.label3.TabIndex = 17;
            this.label3.Text = "mA";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(544, 552);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 23);
            this.label2.TabIndex = 16;
            this.label2.Text = "dBm";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(544, 520);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 23);
            this.label1.TabIndex = 15;
            this.label1.Text = "dBm";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_dB
            // 
            this.label_dB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_dB.Location = new System.Drawing.Point(376, 520);
            this.label_dB.Name = "label_dB";
            this.label_dB.Size = new System.Drawing.Size(32, 23);
            this.label_dB.TabIndex = 14;
            this.label_dB.Text = "dB";
            this.label_dB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PacketCount_Value
            // 
            this.label_PacketCount_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_PacketCount_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_PacketCount_Value.Location = new System.Drawing.Point(320, 552);
            this.label_PacketCount_Value.Name = "label_PacketCount_Value";
            this.label_PacketCount_Value.Size = new System.Drawing.Size(56, 23);
            this.label_PacketCount_Value.TabIndex = 13;
            this.label_PacketCount_Value.Text = "--";
            this.label_PacketCount_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_XmitCurrent_Value
            // 
            this.label_XmitCurrent_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_XmitCurrent_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_XmitCurrent_Value.Location = new System.Drawing.Point(656, 552);
            this.label_XmitCurrent_Value.Name = "label_XmitCurrent_Value";
            this.label_XmitCurrent_Value.Size = new System.Drawing.Size(56, 23);
            this.label_XmitCurrent_Value.TabIndex = 12;
            this.label_XmitCurrent_Value.Text = "--";
            this.label_XmitCurrent_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_XmitCurrent_Value.Visible = false;
            // 
            // label_AvgVSWR_Value
            // 
            this.label_AvgVSWR_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_AvgVSWR_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_AvgVSWR_Value.Location = new System.Drawing.Point(656, 520);
            this.label_AvgVSWR_Value.Name = "label_AvgVSWR_Value";
            this.label_AvgVSWR_Value.Size = new System.Drawing.Size(56, 23);
            this.label_AvgVSWR_Value.TabIndex = 11;
            this.label_AvgVSWR_Value.Text = "--";
            this.label_AvgVSWR_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_PacketCount
            // 
            this.label_PacketCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_PacketCount.Location = new System.Drawing.Point(232, 552);
            this.label_PacketCount.Name = "label_PacketCount";
            this.label_PacketCount.Size = new System.Drawing.Size(80, 23);
            this.label_PacketCount.TabIndex = 10;
            this.label_PacketCount.Text = "Packet Count:";
            this.label_PacketCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_XmitCurrent
            // 
            this.label_XmitCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_XmitCurrent.Location = new System.Drawing.Point(608, 552);
            this.label_XmitCurrent.Name = "label_XmitCurrent";
            this.label_XmitCurrent.Size = new System.Drawing.Size(40, 23);
            this.label_XmitCurrent.TabIndex = 9;
            this.label_XmitCurrent.Text = "Avg Xmit Current:";
            this.label_XmitCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_XmitCurrent.Visible = false;
            // 
            // label_AvgVSWR
            // 
            this.label_AvgVSWR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_AvgVSWR.Location = new System.Drawing.Point(584, 520);
            this.label_AvgVSWR.Name = "label_AvgVSWR";
            this.label_AvgVSWR.Size = new System.Drawing.Size(64, 23);
            this.label_AvgVSWR.TabIndex = 8;
            this.label_AvgVSWR.Text = "Avg VSWR:";
            this.label_AvgVSWR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_AvgNoise_Value
            // 
            this.label_AvgNoise_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_AvgNoise_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_AvgNoise_Value.Location = new System.Drawing.Point(488, 552);
            this.label_AvgNoise_Value.Name = "label_AvgNoise_Value";
            this.label_AvgNoise_Value.Size = new System.Drawing.Size(56, 23);
            this.label_AvgNoise_Value.TabIndex = 7;
            this.label_AvgNoise_Value.Text = "--";
            this.label_AvgNoise_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_AvgNoise
            // 
            this.label_AvgNoise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_AvgNoise.Location = new System.Drawing.Point(416, 552);
            this.label_AvgNoise.Name = "label_AvgNoise";
            this.label_AvgNoise.Size = new System.Drawing.Size(64, 23);
            this.label_AvgNoise.TabIndex = 6;
            this.label_AvgNoise.Text = "Avg Noise:";
            this.label_AvgNoise.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_AvgSignal_Value
            // 
            this.label_AvgSignal_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_AvgSignal_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_AvgSignal_Value.Location = new System.Drawing.Point(488, 520);
            this.label_AvgSignal_Value.Name = "label_AvgSignal_Value";
            this.label_AvgSignal_Value.Size = new System.Drawing.Size(56, 23);
            this.label_AvgSignal_Value.TabIndex = 5;
            this.label_AvgSignal_Value.Text = "--";
            this.label_AvgSignal_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_AvgSignal
            // 
            this.label_AvgSignal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_AvgSignal.Location = new System.Drawing.Point(416, 520);
            this.label_AvgSignal.Name = "label_AvgSignal";
            this.label_AvgSignal.Size = new System.Drawing.Size(64, 23);
            this.label_AvgSignal.TabIndex = 4;
            this.label_AvgSignal.Text = "Avg Signal:";
            this.label_AvgSignal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_AvgSNR_Value
            // 
            this.label_AvgSNR_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_AvgSNR_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_AvgSNR_Value.Location = new System.Drawing.Point(320, 520);
            this.label_AvgSNR_Value.Name = "label_AvgSNR_Value";
            this.label_AvgSNR_Value.Size = new System.Drawing.Size(56, 23);
            this.label_AvgSNR_Value.TabIndex = 3;
            this.label_AvgSNR_Value.Text = "--";
            this.label_AvgSNR_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_AvgSNR
            // 
            this.label_AvgSNR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_AvgSNR.Location = new System.Drawing.Point(256, 520);
            this.label_AvgSNR.Name = "label_AvgSNR";
            this.label_AvgSNR.Size = new System.Drawing.Size(56, 23);
            this.label_AvgSNR.TabIndex = 2;
            this.label_AvgSNR.Text = "Avg SNR:";
            this.label_AvgSNR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // c1Chart1
            // 
            this.c1Chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.c1Chart1.DataSource = null;
            this.c1Chart1.Location = new System.Drawing.Point(8, 8);
            this.c1Chart1.Name = "c1Chart1";
            this.c1Chart1.PropBag = "<?xml version=\"1.0\"?><Chart2DPropBag Version=\"\"><StyleCollection><NamedStyle Name" +
                "=\"PlotArea\" ParentName=\"Area\" StyleData=\"GradientStyle=None;Border=None,Transp" +
                "arent,1;BackColor2=;BackColor=ControlLightLight;Opaque=True;HatchStyle=None;\" /><" +
                "NamedStyle Name=\"Legend\" ParentName=\"Legend.default\" StyleData=\"AlignHorz=Center" +
                ";AlignVert=Top;\" /><NamedStyle Name=\"Footer\" ParentName=\"Control\" StyleData=\"Bor" +
                "der=None,Transparent,1;\" /><NamedStyle Name=\"Area\" ParentName=\"Area.default\" />" +
                "<NamedStyle Name=\"Control\" ParentName=\"Control.default\" StyleData=\"BackColor=Co" +
                "ntrolLightLight;\" /><NamedStyle Name=\"LabelStyleDefault.default\" ParentName=\"Co" +
                "ntrol\" StyleData=\"Border=None,Transparent,1;BackColor=Transparent;\" /><NamedStyl" +
                "e Name=\"AxisY\" ParentName=\"Area\" StyleData=\"Rotation=Rotate270;AlignHorz=Near;F" +
                "oreColor=ControlText;Font=Microsoft Sans Serif, 8.25pt;AlignVert=Center;\" /><Name" +
                "dStyle Name=\"AxisX\" ParentName=\"Area\" StyleData=\"Rotation=Rotate0;AlignHorz=Cent" +
                "er;ForeColor=ControlText;Font=Microsoft Sans Serif, 8.25pt;AlignVert=Bottom;\" /><" +
                "NamedStyle Name=\"LabelStyleDefault\" ParentName=\"LabelStyleDefault.default\" /><Nam" +
                "edStyle Name=\"Legend.default\" ParentName=\"Control\" StyleData=\"Border=None,Transpa" +
                "rent,1;Wrap=False;AlignVert=Top;\" /><NamedStyle Name=\"Header\" ParentName=\"Control" +
                "\" StyleData=\"Border=None,Transparent,1;\" /><NamedStyle Name=\"Control.default\" Pa" +
                "rentName=\"\" StyleData=\"ForeColor=ControlText;Border=None,Transparent,1;BackColor" +
                "=Control;\" /><NamedStyle Name=\"AxisY2\" ParentName=\"Area\" StyleData=\"Rotation=Rot" +
                "ate90;AlignHorz=Far;AlignVert=Center;\" /><NamedStyle Name=\"Area.default\" ParentNa" +
                "me=\"Control\" StyleData=\"Border=None,Transparent,1;AlignVert=Top;\" /></StyleCol" +
                "lection><ChartGroupsCollection><ChartGroup Name=\"Group1\" Use3D=\"False\"><DataSeri" +
                "alizer DefaultSet=\"True\"><DataSeriesCollection><DataSeriesSerializer><LineStyle T" +
                "hickness=\"3\" Color=\"Blue\" /><SymbolStyle Color=\"Coral\" Shape=\"None\" /><SeriesLab" +
                "el>RSSI (Signal)</SeriesLabel><DataTypes>Single;Single;Double;Double;Double</DataT" +
                "ypes><DataFields>;;;;</DataFields><FillStyle /><Histogram /></DataSeriesSerializer" +
                "><DataSeriesSerializer><LineStyle Thickness=\"3\" Color=\"Red\" /><SymbolStyle Color" +
                "=\"CornflowerBlue\" Shape=\"None\" /><SeriesLabel>Noise</SeriesLabel><DataTypes>Sing" +
                "le;Single;Double;Double;Double</DataTypes><DataFields>;;;;</DataFields><FillStyle " +
                "/><Histogram /></DataSeriesSerializer></DataSeriesCollection></DataSerializer><His" +
                "togram><NormalDisplay><FillStyle Color1=\"Transparent\" /></NormalDisplay></Histogr" +
                "am></ChartGroup><ChartGroup Name=\"Group2\"><DataSerializer /><Histogram><NormalDis" +
                "play><FillStyle Color1=\"Transparent\" /></NormalDisplay></Histogram></ChartGroup><" +
                "/ChartGroupsCollection><Header Compass=\"North\" Visible=\"False\"><Text>RSSI (Signa" +
                "l) and Noise</Text></Header><Footer Compass=\"South\" /><Legend Compass=\"North\" Vis" +
                "ible=\"True\" /><ChartArea /><Axes><Axis Max=\"928\" Min=\"902\" UnitMajor=\"1\" UnitMino" +
                "r=\"0.5\" AutoMajor=\"True\" AutoMinor=\"True\" AutoMax=\"False\" AutoMin=\"False\" _onT" +
                "op=\"-1\" Compass=\"South\" _Origin=\"-160\" _AutoOrigin=\"False\"><Text>Frequency (MHz" +
                ")</Text><GridMajor Visible=\"True\" Spacing=\"1\" /><GridMinor /></Axis><Axis Max=\"0" +
                "\" Min=\"-160\" UnitMajor=\"10\" UnitMinor=\"5\" AutoMajor=\"True\" AutoMinor=\"True\" " +
                "AutoMax=\"False\" AutoMin=\"False\" _onTop=\"-1\" Compass=\"West\" _Origin=\"902\" _Auto" +
                "Origin=\"False\"><Text>dBm</Text><GridMajor Visible=\"True\" Spacing=\"10\" /><GridMin" +
                "or /></Axis><Axis Max=\"0\" Min=\"0\" UnitMajor=\"0\" UnitMinor=\"0\" AutoMajor=\"True" +
                "\" AutoMinor=\"True\" AutoMax=\"True\" AutoMin=\"True\" Compass=\"East\"><GridMajor /><G" +
                "ridMinor /></Axis></Axes></Chart2DPropBag>";
            this.c1Chart1.Size = new System.Drawing.Size(992, 504);
            this.c1Chart1.TabIndex = 1;
            // 
            // _frm_LocalDiag_Toolbars_Dock_Area_Left
            // 
            this._frm_LocalDiag_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frm_LocalDiag_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Gainsboro;
            this._frm_LocalDiag_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frm_LocalDiag_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frm_LocalDiag_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 54);
            this._frm_LocalDiag_Toolbars_Dock_Area_Left.Name = "_frm_LocalDiag_Toolbars_Dock_Area_Left";
            this._frm_LocalDiag_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 616);
            this._frm_LocalDiag_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // panStatus
            // 
            this.panStatus.Controls.Add(this.statusGradientGroup);
            this.panStatus.Controls.Add(this.panel3);
            this.panStatus.Controls.Add(this.panel2);
            this.panStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panStatus.Location = new System.Drawing.Point(0, 592);
            this.panStatus.Name = "panStatus";
            this.panStatus.Size = new System.Drawing.Size(998, 24);
            this.panStatus.TabIndex = 0;
            // 
            // statusGradientGroup
            // 
            appearance3.BackColor = System.Drawing.Color.Gainsboro;
            appearance3.BackColor2 = System.Drawing.Color.Silver;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.statusGradientGroup.Appearance = appearance3;
            this.statusGradientGroup.BackColor = System.Drawing.SystemColors.Control;
            this.statusGradientGroup.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoftFilled;
            this.statusGradientGroup.Controls.Add(this.labStatusLeft);
            this.statusGradientGroup.Controls.Add(this.panStatusSplit);
            this.statusGradientGroup.Controls.Add(this.labStatusRight);
            this.statusGradientGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusGradientGroup.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.statusGradientGroup.Location = new System.Drawing.Point(0, 2);
            this.statusGradientGroup.Name = "statusGradientGroup";
            this.statusGradientGroup.Size = new System.Drawing.Size(998, 22);
            this.statusGradientGroup.SupportThemes = false;
            this.statusGradientGroup.TabIndex = 2;
            this.statusGradientGroup.Resize += new System.EventHandler(this.statusGradientGroup_Resize);
            // 
            // labStatusLeft
            // 
            this.labStatusLeft.BackColor = System.Drawing.Color.Transparent;
            this.labStatusLeft.Location = new System.Drawing.Point(40, 4);
            this.labStatusLeft.Name = "labStatusLeft";
            this.labStatusLeft.Size = new System.Drawing.Size(416, 16);
            this.labStatusLeft.TabIndex = 1;
            this.labStatusLeft.Text = "Not Connected";
            this.labStatusLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panStatusSplit
            // 
            this.panStatusSplit.BackColor = System.Drawing.Color.DarkGray;
            this.panStatusSplit.Location = new System.Drawing.Point(499, 0);
            this.panStatusSplit.Name = "panStatusSplit";
            this.panStatusSplit.Size = new System.Drawing.Size(1, 20);
            this.panStatusSplit.TabIndex = 3;
            // 
            // labStatusRight
            // 
            this.labStatusRight.BackColor = System.Drawing.Color.Transparent;
            this.labStatusRight.Location = new System.Drawing.Point(536, 4);
            this.labStatusRight.Name = "labStatusRight";
            this.labStatusRight.Size = new System.Drawing.Size(424, 16);
            this.labStatusRight.TabIndex = 2;
            this.labStatusRight.Text = "System Time:";
            this.labStatusRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(998, 1);
            this.panel3.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DimGray;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(998, 1);
            this.panel2.TabIndex = 1;
            // 
            // _frm_LocalDiag_Toolbars_Dock_Area_Right
            // 
            this._frm_LocalDiag_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frm_LocalDiag_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Gainsboro;
            this._frm_LocalDiag_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frm_LocalDiag_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frm_LocalDiag_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(998, 54);
            this._frm_LocalDiag_Toolbars_Dock_Area_Right.Name = "_frm_LocalDiag_Toolbars_Dock_Area_Right";
            this._frm_LocalDiag_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 616);
            this._frm_LocalDiag_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frm_LocalDiag_Toolbars_Dock_Area_Top
            // 
            this._frm_LocalDiag_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frm_LocalDiag_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Gainsboro;
            this._frm_LocalDiag_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frm_LocalDiag_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frm_LocalDiag_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frm_LocalDiag_Toolbars_Dock_Area_Top.Name = "_frm_LocalDiag_Toolbars_Dock_Area_Top";
            this._frm_LocalDiag_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(998, 54);
            this._frm_LocalDiag_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frm_LocalDiag_Toolbars_Dock_Area_Bottom
            // 
            this._frm_LocalDiag_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frm_LocalDiag_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Gainsboro;
            this._frm_LocalDiag_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frm_LocalDiag_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frm_LocalDiag_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 670);
            this._frm_LocalDiag_Toolbars_Dock_Area_Bottom.Name = "_frm_LocalDiag_Toolbars_Dock_Area_Bottom";
            this._frm_LocalDiag_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(998, 0);
            this._frm_LocalDiag_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // timerSystem
            // 
            this.timerSystem.Enabled = true;
            this.timerSystem.Interval = 1000;
            this.timerSystem.Tick += new System.EventHandler(this.timerSystem_Tick);
            // 
            // pdfDoc
            // 
            this.pdfDoc.DocumentInfo.Author = "Norlavik";
            this.pdfDoc.DocumentInfo.Creator = "Norlavik";
            this.pdfDoc.DocumentInfo.Producer = "Norlavik CommPro";
            this.pdfDoc.DocumentInfo.Title = "Local Diagnostics Report";
            this.pdfDoc.Landscape = true;
            // 
            // frm_LocalDiag
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(998, 670);
            this.ControlBox = false;
            this.Controls.Add(this.frm_LocalDiag_Fill_Panel);
            this.Controls.Add(this._frm_LocalDiag_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frm_LocalDiag_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frm_LocalDiag_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frm_LocalDiag_Toolbars_Dock_Area_Bottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_LocalDiag";
            this.ShowInTaskbar = false;
            this.Text = "Local Diagnostics";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frm_LocalDiag_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.frm_LocalDiag_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).EndInit();
            this.panStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusGradientGroup)).EndInit();
            this.statusGradientGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Keeps the status bar split into two equal halves when the group box is resized.
        /// </summary>
        private void statusGradientGroup_Resize(object sender, System.EventArgs e) {
            // The splitter sits at half the width, and each label is half the width less 30. At
            // 998 wide, for example, the split is at 499, each label is 469 wide, and the right
            // label starts at 507.
            panStatusSplit.Left = (int)(statusGradientGroup.Width * 0.50d);
            labStatusLeft.Left = 8;
            // The chained assignment gives both labels the same width, so the two halves stay
            // balanced.
            labStatusLeft.Width = labStatusRight.Width = (int)(statusGradientGroup.Width * 0.50d - 30);
            // The right label starts 8 pixels past the splitter, matching the left label's 8-pixel
            // inset from the left edge.
            labStatusRight.Left = panStatusSplit.Left + 8;
        }

        private void timerSystem_Tick( object sender, EventArgs e ) {

            // ToLongTimeString formats with the current culture, so the clock's layout follows the
            // user's regional settings.
            labStatusRight.Text = "System Time: " + DateTime.Now.ToLongTimeString();

        }

        private void ultraToolbarsManager1_ToolClick( object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e ) {

            // Menu items and toolbar buttons for the same action share one key, such as
            // toolConnect in both the File menu and the button bar. Each case therefore serves
            // both.
            switch ( e.Tool.Key ) {
                case "toolConnect":
                    // The same tool toggles the connection, and its caption is switched between
                    // Connect and Disconnect by connect() and disconnect().
                    if ( !_connected )
                        connect();
                    else
                        disconnect();
                    break;
                case "toolPause":
                    // The toolbar keeps the state button's checked look itself. This flag is the
                    // form's own copy, and connect() resets both together.
                    if ( !_paused ) {
                        _paused = true;
                        // Document is enabled only while paused, so the report is built from
                        // values that are not changing underneath it.
                        ultraToolbarsManager1.Tools["toolDocument"].SharedProps.Enabled = true;
                    } else {
                        // Unpausing disables Document again, and the next unpaused packet goes
                        // straight back into the data manager.
                        _paused = false;
                        ultraToolbarsManager1.Tools["toolDocument"].SharedProps.Enabled = false;
                    }
                    break;
                case "toolDocument":
                    // Only reachable while paused, because Document is disabled otherwise.
                    document();
                    break;
                case "menuClose":
                    // Nothing happens unless the user answers Yes.
                    if ( CodeProject.Dialog.MsgBox.Show( this, "Are you sure you wish to close Local Diagnostics?", "Norlavik CommPro", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes ) {
                        if ( _connected )
                            disconnect();
                        // Any open connection is closed first. After that _parser is null, so the
                        // Closing handler does not shut it down a second time.
                        Hide();
                        // Close() raises the Closing event. By then _parser is null after a
                        // disconnect, so frm_LocalDiag_Closing does nothing.
                        Close();
                    }
                    break;
                // Keys with no action here, such as the File and Tools popup menus, are ignored.
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows the modal connection dialog. Only a confirmed dialog changes any state, and the
        /// dialog is disposed on both paths.
        /// </summary>
        private void connect() {

            // get connection mode

            frmConnect f = new frmConnect();
            // The dialog's owner is this form's parent container, not the form itself, and the
            // call blocks until the dialog closes.
            f.ShowDialog( this.Parent );
            // The Canceled check is read before Dispose, while the dialog's properties are still
            // available.
            if ( !f.Canceled ) {

                // A fresh data manager per connection discards the previous radio's averages. A
                // cancelled dialog leaves the current connection and data untouched.
                _dataManager = new LocalDiagDataManager( _debug );

                // The chosen mode is kept in _connectionMode so the next two checks can pick the
                // transport.
                _connectionMode = f.ConnectionMode;
                
                // Mode 0 is serial and mode 1 is TCP. Only these two values create a parser.
                if ( _connectionMode == frmConnect.CONNECTION_MODE_SERIAL ) {
                    // serial port connection
                    _parser = new LocalDiagParser( _debug, f.SerialPort );
                    // The status text uses the dialog's port number, for example "Connected: COM3"
                    // for port 3.
                    labStatusLeft.Text = "Connected: COM" + f.SerialPortNumber.ToString();

                }

                if ( _connectionMode == frmConnect.CONNECTION_MODE_IP ) {
                    // TCP connection
                    _parser = new LocalDiagParser( _debug, f.TCPSocket );
                    labStatusLeft.Text = "Connected: " + f.IPAddress + ":" + f.TCPPort.ToString();
                }

                // enable pause button
                Infragistics.Win.UltraWinToolbars.StateButtonTool t = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["toolPause"];
                // Clears any checked state left from a pause before the last disconnect, so the
                // button and _paused agree again.
                t.Checked = false;
                _paused = false;

                // Connect becomes Disconnect, Document starts disabled until a pause, and Pause
                // becomes usable.
                ultraToolbarsManager1.Tools["toolConnect"].SharedProps.Caption = "Disconnect";
                ultraToolbarsManager1.Tools["toolDocument"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["toolPause"].SharedProps.Enabled = true;

                // Both handlers are attached before start(), so any packet or disconnect raised
                // once reading begins already has a subscriber.
                _parser.newPacketEvent += new newDiagPacketEventHandler( this.newPacketEvent );
                _parser.disconnectedEvent += new newDisconnectedEventHandler( this.newDisconnectedEvent );
                _parser.start();

                // The dialog is disposed only after its port or socket has been handed to the
                // parser.
                f.Dispose();
                f = null;

                // The counters are reset so the axis load and the two-sweep warm-up start over for
                // this connection.
                _totalCycles = 0;
                _cycleCount = 0;

                // Set last, after the parser is running. A disconnect event handled before this
                // point would skip disconnect().
                _connected = true;

            } else {
                f.Dispose();
            }
        }

        /// <summary>
        /// Tears down the parser if there is one, then always resets the connection state and
        /// toolbar. It can be called when already disconnected.
        /// </summary>
        private void disconnect() {

            try {
                if ( _parser != null ) {
                    // Handlers are removed before shutdown so no packet or disconnect event
                    // reaches this form from a parser being torn down. Removing with a new
                    // delegate works because delegates with the same target and method compare
                    // equal.
                    _parser.newPacketEvent -= new newDiagPacketEventHandler( this.newPacketEvent );
                    _parser.disconnectedEvent -= new newDisconnectedEventHandler( this.newDisconnectedEvent );
                    _parser.shutdown();
                    // Blocks the calling thread, which is the UI thread on every path here, for
                    // 100 ms after shutdown returns.
                    System.Threading.Thread.Sleep( 100 );
                }

                // Nulling the field is what later stops frm_LocalDiag_Closing from shutting the
                // parser down again.
                _parser = null;
            } catch ( Exception ex ) {
                // Outside debug mode, an exception from shutdown is swallowed with no message.
                if ( _debug )
                    CodeProject.Dialog.MsgBox.Show( this, "Error disconnecting:\r\n\r\n" + ex.Message, "Error Disconnecting", MessageBoxButtons.OK, MessageBoxIcon.Error );

            }

            // The state and toolbar reset runs even if shutdown threw. The form always ends up
            // showing "Not Connected".
            _connected = false;

            // Pause is unchecked and disabled, but _paused keeps its value until the next
            // connect() resets it.
            labStatusLeft.Text = "Not Connected";

            // disable pause button
            Infragistics.Win.UltraWinToolbars.StateButtonTool t = (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["toolPause"];
            t.Checked = false;

            ultraToolbarsManager1.Tools["toolConnect"].SharedProps.Caption = "Connect";
            // Document and Pause are both disabled, so a report cannot be made without a live
            // connection.
            ultraToolbarsManager1.Tools["toolDocument"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["toolPause"].SharedProps.Enabled = false;
        }

        /// <summary>
        /// Receives each parsed packet. It re-enters itself on the UI thread when raised from the
        /// parser thread.
        /// </summary>
        private void newPacketEvent( object sender, PacketEventArgs e ) {

            // NOTE:
            // this event is sent from parser thread
            // need to use invoke or you will get cross thread errors

            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if ( InvokeRequired ) {
                // Invoke is synchronous, so the parser thread waits until the UI thread has
                // handled the packet. This keeps packets in arrival order.
                this.Invoke( new newDiagPacketEventHandler( newPacketEvent ), new object[] { sender, e } );
                // Returning here stops the body from running a second time on the parser thread
                // after the UI-thread call has handled the packet.
                return;
            }

            // signal strength monitor event
            if ( !_paused ) {
                // While paused, packets are dropped rather than stored. The counters also stand
                // still, so the display resumes from where it froze.
                _dataManager.addPacket( e.Packet );
                // update() runs only for stored packets, so the counters also stop while paused.
                update();
            }
        }

        /// <summary>
        /// Handles the parser reporting that its link has gone, on the UI thread.
        /// </summary>
        private void newDisconnectedEvent( object sender, DisconnectedEventArgs e ) {

            // NOTE:
            // this event is sent from parser thread
            // need to use invoke or you will get cross thread errors

            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if ( InvokeRequired ) {
                // Like the packet handler, this call blocks the parser thread until the UI thread
                // returns from disconnect().
                this.Invoke( new newDisconnectedEventHandler( newDisconnectedEvent ), new object[] { sender, e } );
                return;
            }

            // a packet server has disconnected
            if ( _debug )
                Console.WriteLine( "Got a Packet Disconnected Event" );

            // Skipped when a user disconnect has already run, so disconnect() is not repeated.
            if ( _connected ) {
                // Running disconnect() resets the caption to Connect, so the user can reconnect
                // from the toolbar.
                disconnect();
            }

        }

        /// <summary>
        /// Called once per packet that arrives while not paused. _totalCycles counts packets since
        /// the last connect and drives the one-time axis setup and the warm-up. _cycleCount wraps
        /// every CHART_UPDATE_CYCLE packets and sets how often the display refreshes.
        /// </summary>
        private void update() {

            // Both counters advance before any test, so the first packet after a connect is packet
            // 1.
            _cycleCount++;
            _totalCycles++;

            // The X axis is loaded only when _totalCycles reaches exactly 112, one full sweep
            // after connect. Reconnecting zeroes the counter, so the axis is loaded again for the
            // new radio.
            label_PacketCount_Value.Text = _dataManager.TotalPackets.ToString();

            // 112 frequencies per sweep
            if ( _totalCycles == 112 ) {

                // set the range of the graph depending on the band

                switch ( _dataManager.Band ) {

                    // Band 1 repeats the designer's 902 to 928 MHz range. Any band other than 1 or
                    // 2 leaves the axis as it was.
                    case LocalDiagDataManager.BAND_900: // 900 MHz band
                        // Setting Origin to the minimum makes the Y axis cross at the left edge of
                        // the plotted range.
                        c1Chart1.ChartArea.AxisX.Max = 928;
                        c1Chart1.ChartArea.AxisX.Min = 902;
                        c1Chart1.ChartArea.AxisX.Origin = 902;
                        break;
                    case LocalDiagDataManager.BAND_24: // 2.4 GHz band
                        // For band 2 the range is 2400 to 2484 MHz, and the origin is moved to
                        // 2400 to match.
                        c1Chart1.ChartArea.AxisX.Max = 2484;
                        c1Chart1.ChartArea.AxisX.Min = 2400;
                        c1Chart1.ChartArea.AxisX.Origin = 2400;
                        break;
                    default:
                        break;
                }


                // get a pointer to the signal data and update the frequency numbers
                ChartDataSeries signalSeries = c1Chart1.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0];

                // Series 0 is signal and series 1 is noise, in the order they are declared in the
                // chart's PropBag. Both series share the same frequency numbers as X values.
                ChartDataSeries noiseSeries = c1Chart1.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[1];
                // Clear then CopyDataIn replaces the X values outright rather than appending them.
                // This is the only place X values are loaded.
                noiseSeries.X.Clear();
                noiseSeries.X.CopyDataIn( _dataManager.FrequencyNumbers );

                signalSeries.X.Clear();
                signalSeries.X.CopyDataIn( _dataManager.FrequencyNumbers );

            }

            // get average numbers for the next CHART_UPDATE_CYCLE packets
            if ( _totalCycles > ( 112 * 2 ) ) {
                // Averages and chart Y values are shown only once more than two full sweeps (224
                // packets) have arrived. _cycleCount has been wrapping since connect, so at packet
                // 225 it is 5. The first refresh is therefore on packet 230, then 240, 250 and so
                // on.
                if ( _cycleCount == CHART_UPDATE_CYCLE ) {

                    // Recomputes the averages first. Every property read below depends on this
                    // update.
                    _dataManager.update();

                    // The five labels show whatever ToString gives for each average, in the
                    // current culture.
                    label_AvgSNR_Value.Text = _dataManager.AverageSNR.ToString();
                    label_AvgSignal_Value.Text = _dataManager.AverageSignal.ToString();
                    label_AvgNoise_Value.Text = _dataManager.AverageNoise.ToString();
                    label_AvgVSWR_Value.Text = _dataManager.AverageVSWR.ToString();
                    // This label is hidden in the designer but is still kept up to date.
                    label_XmitCurrent_Value.Text = _dataManager.AverageXmitCurrent.ToString();

                    // flag a bad SNR
                    if ( _dataManager.AverageSNR <= SNR_POOR )
                        label_AvgSNR_Value.BackColor = Color.Red;
                    // SNR colours: at or below 15 is red, above 15 up to 25 is yellow, above 25 is
                    // green. For example, 20 shows yellow and 26 shows green. document() repeats
                    // these tests, so keep both in step.
                    if ( _dataManager.AverageSNR > SNR_POOR && _dataManager.AverageSNR <= SNR_GOOD )
                        label_AvgSNR_Value.BackColor = Color.Yellow;
                    // The three SNR tests cover every value, so the label always ends with exactly
                    // one of the three colours.
                    if ( _dataManager.AverageSNR > SNR_GOOD )
                        label_AvgSNR_Value.BackColor = Color.LawnGreen;

                    // flag a bad VSWR
                    if ( _dataManager.AverageVSWR <= VSWR_GOOD )
                        label_AvgVSWR_Value.BackColor = Color.LawnGreen;
                    // VSWR colours run the other way, lower is better: at or below 10 is green,
                    // above 10 and below 30 is yellow, 30 or more is red. For example, 10 shows
                    // green and 30 shows red.
                    if ( _dataManager.AverageVSWR > VSWR_GOOD && _dataManager.AverageVSWR < VSWR_POOR )
                        label_AvgVSWR_Value.BackColor = Color.Yellow;
                    // VSWR also gets exactly one colour. A value equal to VSWR_GOOD is green, and
                    // one just under VSWR_POOR is yellow.
                    if ( _dataManager.AverageVSWR >= VSWR_POOR )
                        label_AvgVSWR_Value.BackColor = Color.Red;

                    // get a pointer to the signal data
                    ChartDataSeries signalSeries = c1Chart1.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0];

                    // The series are fetched again here because the X-axis block that also fetches
                    // them runs only once.
                    ChartDataSeries noiseSeries = c1Chart1.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[1];

                    // Only Y values are replaced at each refresh. They line up with the X
                    // frequencies loaded at packet 112.
                    signalSeries.Y.CopyDataIn( _dataManager.SignalData );
                    noiseSeries.Y.CopyDataIn( _dataManager.NoiseData );

                }
            }

            // This reset must stay outside the warm-up block. If it moved inside, _cycleCount
            // would pass 10 during the first two sweeps and never equal CHART_UPDATE_CYCLE again.
            if ( _cycleCount == CHART_UPDATE_CYCLE )
                _cycleCount = 0;

        }

        /// <summary>
        /// Draws a single landscape page and hands it to the save-and-view utility. The page holds
        /// a background and border, logo, title, timestamp, a snapshot of the chart, the coloured
        /// averages and a blank serial-number line.
        /// </summary>
        private void document() {

            // One rectangle is reused for every string. Each block sets all four of its fields
            // before drawing.
            RectangleF rectText = new RectangleF( 0, 0, 100, 50 );
            
            // The pen's black brush is also used as the text colour for every string that is not
            // colour-coded.
            Pen pen = new Pen( Brushes.Black, 1f );
            
            // Clears earlier content so each report starts as a single new page rather than adding
            // to the last one.
            pdfDoc.Clear();

            // get document border
            RectangleF docRect = pdfDoc.PageRectangle;
            // Leaves a 36-point margin on every side of the page.
            docRect.Inflate( -36, -36 );

            // The fill is drawn first so the border line sits on top of it.
            pdfDoc.FillRectangle( Brushes.LightGray, docRect );
            pdfDoc.DrawRectangle( pen, docRect ); //document rectangle

            //draw header
            int XGap05 = (int)(docRect.Width * 0.05);
            // XGap05 is 5% of the width and YGap05 is 5% of the height. The
            // header area is 18 gaps, which is 90% of each.
            int YGap05 = (int)(docRect.Height * 0.05);

            // The header box starts one gap in from the border's top-left corner.
            RectangleF headerRect = new RectangleF( docRect.X + XGap05, docRect.Y + YGap05,
                                                    XGap05 * 18, YGap05 * 18 );

            //get image from resources

            Assembly resAssembly = Assembly.GetExecutingAssembly();
            // The name must match the embedded resource name exactly. GetManifestResourceStream
            // returns null otherwise, which Image.FromStream cannot load.
            Image logo = Image.FromStream( resAssembly.GetManifestResourceStream( "LocalDiagnostics.Norlavik.png" ) );

            // The logo sits at a fixed offset of 40 across and 11 down from the border, at the
            // image's own pixel size.
            RectangleF logoRect = new RectangleF( docRect.X + 40, docRect.Y + 11, logo.Width, logo.Height );

            pdfDoc.DrawImage( logo, logoRect );
            pdfDoc.DrawRectangle( pen, logoRect ); // header rectangle

            // For example, with headerRect.X at 80 and width 648, headerLeft is 304, headerRight
            // is 728 and headerMid is 212 + 304 = 516.
            float headerMid;
            // Leaves room for 16 characters at 14 points each, 224 in all, to the left of the
            // title. headerMid is halfway between here and the right edge.
            float headerLeft = headerRect.X + 16 * 14; //16 characters
            float headerRight = headerRect.X + headerRect.Width;

            headerMid = (headerRight - headerLeft) / 2 + headerLeft;

            // A single StringFormat is shared by every string. Its Alignment is switched to Far
            // for captions and back to Near for values.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;

            // The title starts 65 right of headerLeft and 15 above the header box, so it sits in
            // the top margin of the header.
            rectText.X = headerLeft + 65;
            rectText.Y = (headerRect.Y - 15);
            rectText.Width = (headerRight - headerLeft);
            rectText.Height = 50;

            // The variable is reused for later 14-point fonts despite its name.
            Font fontHalfInch = new Font( "Arial", 24, FontStyle.Bold );

            pdfDoc.DrawString( "Local Diagnostics Report", fontHalfInch, pen.Brush, rectText, format );

            // The timestamp goes 35 points below the title, in a box that runs to headerMid.
            rectText.X = headerLeft + 130;
            rectText.Y = (headerRect.Y + 20);
            rectText.Width = headerMid - headerLeft;
            rectText.Height = 25;

            fontHalfInch = new Font( "Arial", 14 );

            // Formatted with the current culture's date and time pattern.
            pdfDoc.DrawString( DateTime.Now.ToString(), fontHalfInch , pen.Brush, rectText, format );

            // Places the small footer text 62 in from the right border and 12 above the bottom
            // border.
            rectText.X = docRect.X + docRect.Width - 62;
            rectText.Y = (docRect.Y + docRect.Height - 12);
            rectText.Width = 100;
            rectText.Height = 100;

            Font fontSixTeenth = new Font( "Arial", 8 );
            pdfDoc.DrawString( "© Norlavik, Inc.", fontSixTeenth, pen.Brush, rectText, format );


            // The chart image is 17 gaps wide and 10 gaps high, because 20 / 2 is 10. With a
            // border width of 720, for example, XGap05 is 36 and the image is 612 by 360.
            Size imageSize = new Size( XGap05 * 17, XGap05 * 20 / 2 );
            // Renders the chart as currently displayed. Because the report is only reachable while
            // paused, it shows the frozen data.
            Image chartImage = c1Chart1.GetImage( imageSize );
            // The image is placed 20 right of and 60 below the header box's corner, beneath the
            // title and timestamp.
            RectangleF chartImageRect = new RectangleF( headerRect.X + 20, headerRect.Y + 60, chartImage.Width, chartImage.Height );

            pdfDoc.DrawImage( chartImage, chartImageRect );
            pdfDoc.DrawRectangle( pen, chartImageRect ); // chart rectangle

            // Shifts the whole statistics row 80 points to the right of the chart's left edge.
            int offset = 80;

            // Statistics sit in one row 6 points below the chart image. Each caption box is
            // right-aligned so it ends just before its value.
            rectText.X = chartImageRect.X + 5 + offset;
            rectText.Y = chartImageRect.Y + chartImage.Height + 6;
            rectText.Height = 20;
            rectText.Width = 100;
            fontHalfInch = new Font( "Arial", 14, FontStyle.Bold );
            // With Far alignment the caption box runs from +85 to +185, and its text ends beside
            // the value box at +190.
            format.Alignment = StringAlignment.Far;
            pdfDoc.DrawString( "SNR (dB):", fontHalfInch, pen.Brush, rectText, format );


            // The value box starts 5 past the end of the caption box.
            rectText.X = chartImageRect.X + 110 + offset;
            rectText.Y = chartImageRect.Y + chartImage.Height + 6;
            rectText.Height = 20;
            rectText.Width = 50;
            fontHalfInch = new Font( "Arial", 14, FontStyle.Bold );
            format.Alignment = StringAlignment.Near;

            // Same SNR bands as the on-screen label, drawn in text colour instead of label
            // background.
            if ( _dataManager.AverageSNR <= SNR_POOR )
                pdfDoc.DrawString( _dataManager.AverageSNR.ToString(), fontHalfInch, Brushes.Red, rectText, format );

            // SNR bands match the on-screen label. A value of 20, for example, is drawn in yellow.
            if ( _dataManager.AverageSNR > SNR_POOR && _dataManager.AverageSNR <= SNR_GOOD )
                pdfDoc.DrawString( _dataManager.AverageSNR.ToString(), fontHalfInch, Brushes.Yellow, rectText, format );

            if ( _dataManager.AverageSNR > SNR_GOOD )
                pdfDoc.DrawString( _dataManager.AverageSNR.ToString(), fontHalfInch, Brushes.Green, rectText, format );

            
            
            // A two-line caption, so the box is 40 high to hold both lines.
            rectText.X = chartImageRect.X + 125 + offset;
            rectText.Y = chartImageRect.Y + chartImage.Height + 6;
            rectText.Height = 40;
            rectText.Width = 150;
            fontHalfInch = new Font( "Arial", 14, FontStyle.Bold );
            format.Alignment = StringAlignment.Far;
            // The newline splits the caption so each line sits beside its value below.
            pdfDoc.DrawString( "Signal (dBm):\nNoise (dBm):", fontHalfInch, pen.Brush, rectText, format );

            rectText.X = chartImageRect.X + 280 + offset;
            rectText.Y = chartImageRect.Y + chartImage.Height + 6;
            rectText.Height = 40;
            rectText.Width = 150;
            fontHalfInch = new Font( "Arial", 14, FontStyle.Bold );
            format.Alignment = StringAlignment.Near;
            // Signal and noise are joined with a newline so each value lines up with its caption
            // line.
            pdfDoc.DrawString( _dataManager.AverageSignal.ToString() + "\n" + _dataManager.AverageNoise.ToString(), fontHalfInch, pen.Brush, rectText, format );


            rectText.X = chartImageRect.X + 300 + offset;
            rectText.Y = chartImageRect.Y + chartImage.Height + 6;
            rectText.Height = 20;
            rectText.Width = 100;
            fontHalfInch = new Font( "Arial", 14, FontStyle.Bold );
            format.Alignment = StringAlignment.Far;
            // Caption for VSWR, right-aligned in its own box like the SNR caption.
            pdfDoc.DrawString( "VSWR:", fontHalfInch, pen.Brush, rectText, format );

            rectText.X = chartImageRect.X + 403 + offset;
            rectText.Y = chartImageRect.Y + chartImage.Height + 6;
            rectText.Height = 20;
            rectText.Width = 100;
            fontHalfInch = new Font( "Arial", 14, FontStyle.Bold );
            format.Alignment = StringAlignment.Near;

            // Same VSWR bands as the on-screen label.
            if ( _dataManager.AverageVSWR <= VSWR_GOOD )
                pdfDoc.DrawString( _dataManager.AverageVSWR.ToString(), fontHalfInch, Brushes.Green, rectText, format );

            // Only one of the three VSWR tests matches any value, so the number is drawn once.
            if ( _dataManager.AverageVSWR > VSWR_GOOD && _dataManager.AverageVSWR < VSWR_POOR )
                pdfDoc.DrawString( _dataManager.AverageVSWR.ToString(), fontHalfInch, Brushes.Yellow, rectText, format );

            if ( _dataManager.AverageVSWR >= VSWR_POOR )
                pdfDoc.DrawString( _dataManager.AverageVSWR.ToString(), fontHalfInch, Brushes.Red, rectText, format );




            // The serial-number line sits 25 above the bottom border, at the left edge.
            rectText.X = docRect.X + 10;
            rectText.Y = docRect.Y + docRect.Height - 25;
            rectText.Height = 20;
            rectText.Width = 300;
            fontHalfInch = new Font( "Arial", 14, FontStyle.Bold );
            format.Alignment = StringAlignment.Near;
            pdfDoc.DrawString( "Radio Serial Number:", fontHalfInch, pen.Brush, rectText, format );


            // The blank starts 170 from the border, to the right of the 14-point caption.
            rectText.X = docRect.X + 170;
            rectText.Y = docRect.Y + docRect.Height - 25;
            rectText.Height = 20;
            rectText.Width = 200;
            fontHalfInch = new Font( "Arial", 14, FontStyle.Bold );
            format.Alignment = StringAlignment.Near;
            // A blank line left for writing the serial number by hand.
            pdfDoc.DrawString( "_____________________", fontHalfInch, pen.Brush, rectText, format );


            // save a report with a file name
            string strSaveFilePath = "Norlavik-LocalDiagnostics.pdf";

            // The same fixed file name is passed on every call. Saving and opening the file are
            // left to the utility.
            Norlavik.Utilities.SaveAndViewReport( strSaveFilePath, pdfDoc );

        }

        /// <summary>
        /// Shuts down a parser still held when the form closes by any route. It does not cancel the
        /// close or detach the event handlers.
        /// </summary>
        private void frm_LocalDiag_Closing( object sender, System.ComponentModel.CancelEventArgs e ) {

            // This covers closes that do not go through the Close menu, such as the MDI parent
            // closing. The form has no control box of its own.
            if ( _parser != null ) {
                if ( _debug )
                    Console.WriteLine( "Got a Closing Message" );
                // When the Close menu was used after a disconnect, _parser is already null and
                // this is skipped.
                _parser.shutdown();
            }

        }
    }
}
