using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using CodeProject.Dialog;
using Norlavik;

namespace DorneRix
{
	/// <summary>
	/// This is the main window for the Norlavik CommPro application.  It houses all the sub applications.
	/// </summary>
	public class frm_Main : System.Windows.Forms.Form
	{
		#region Member Variables

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager menuMain;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frm_Main_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frm_Main_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frm_Main_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frm_Main_Toolbars_Dock_Area_Bottom;
		private System.Collections.ArrayList		m_PluginApps = new System.Collections.ArrayList();
		private IPluginApp				m_CurrentApp = null;
		private System.Windows.Forms.Panel panLeft;
		private Infragistics.Win.UltraWinListBar.UltraListBar ultraListBar1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.Panel panStatus;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		#endregion

		/// <summary>
		/// Used to pass file to application with frm_Main.
		/// This will change the application and send the file to the appropriate application.
		/// </summary>
		/// <param name="args"></param>
		#region Constructor and Main

		public frm_Main(string[] args)
		{
			InitializeComponent();

			// Relative paths, "Plugins.xml" and the plugin paths it lists, resolve against the
			// current directory. This pins them to the program folder even when the program is
			// started from elsewhere.
			Directory.SetCurrentDirectory(Application.StartupPath);

			// Load Plugin Apps
			LoadPluginUI();

			Show();

			// Open the file passed on the command line
			if(args.Length > 0 && args[0].Length > 0 && File.Exists(args[0]))
			{
				// This is false both when no plugin lists the extension and when the matching
				// plugin fails to start.
				if(!LoadStartupFile(args[0]))
				{
					MsgBox.Show(this, "The appropriate application could not be found for the file (" + args[0] + ").  Please call Norlavik for support.", "Norlavik CommPro");
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("menuMain");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuFile");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuHelp");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuFile");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuFileExit");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuHelp");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuSuiteHelp");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuHelpAbout");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuFileExit");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuHelpAbout");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuSuiteHelp");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinListBar.Group group1 = new Infragistics.Win.UltraWinListBar.Group(true);
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frm_Main));
			this.menuMain = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._frm_Main_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frm_Main_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frm_Main_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frm_Main_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.panLeft = new System.Windows.Forms.Panel();
			this.ultraListBar1 = new Infragistics.Win.UltraWinListBar.UltraListBar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panStatus = new System.Windows.Forms.Panel();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			((System.ComponentModel.ISupportInitialize)(this.menuMain)).BeginInit();
			this.panLeft.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			this.panStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// menuMain
			// 
			this.menuMain.AlwaysShowFullMenus = true;
			appearance1.ForeColorDisabled = System.Drawing.Color.Gray;
			this.menuMain.Appearance = appearance1;
			this.menuMain.DesignerFlags = 1;
			appearance2.BackColor = System.Drawing.Color.Gainsboro;
			appearance2.BackColor2 = System.Drawing.Color.Silver;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.ForeColorDisabled = System.Drawing.Color.Gray;
			this.menuMain.DockAreaAppearance = appearance2;
			this.menuMain.DockWithinContainer = this;
			this.menuMain.ImageSizeSmall = new System.Drawing.Size(20, 20);
			this.menuMain.LockToolbars = true;
			appearance3.BackColor = System.Drawing.Color.White;
			this.menuMain.MenuSettings.Appearance = appearance3;
			this.menuMain.MenuSettings.IsSideStripVisible = Infragistics.Win.DefaultableBoolean.False;
			this.menuMain.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.menuMain.ShowFullMenusDelay = 500;
			this.menuMain.ShowQuickCustomizeButton = false;
			this.menuMain.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2000;
			this.menuMain.SupportThemes = false;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.IsMainMenuBar = true;
			appearance4.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			ultraToolbar1.Settings.Appearance = appearance4;
			ultraToolbar1.Text = "menuMain";
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2});
			this.menuMain.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			popupMenuTool3.SharedProps.Caption = "File";
			popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
			popupMenuTool4.SharedProps.Caption = "Help";
			popupMenuTool4.SharedProps.MergeOrder = 2;
			buttonTool3.InstanceProps.IsFirstInGroup = true;
			popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3});
			appearance5.Image = 0;
			buttonTool4.SharedProps.AppearancesSmall.Appearance = appearance5;
			buttonTool4.SharedProps.Caption = "Exit";
			buttonTool4.SharedProps.MergeOrder = 4;
			buttonTool5.SharedProps.Caption = "About...";
			appearance6.Image = 1;
			buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance6;
			buttonTool6.SharedProps.Caption = "Help...";
			this.menuMain.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool3,
            popupMenuTool4,
            buttonTool4,
            buttonTool5,
            buttonTool6});
			this.menuMain.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.menuMain_ToolClick);
			// 
			// _frm_Main_Toolbars_Dock_Area_Left
			// 
			this._frm_Main_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frm_Main_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Gainsboro;
			this._frm_Main_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._frm_Main_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frm_Main_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
			this._frm_Main_Toolbars_Dock_Area_Left.Name = "_frm_Main_Toolbars_Dock_Area_Left";
			this._frm_Main_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 675);
			this._frm_Main_Toolbars_Dock_Area_Left.ToolbarsManager = this.menuMain;
			// 
			// _frm_Main_Toolbars_Dock_Area_Right
			// 
			this._frm_Main_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frm_Main_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Gainsboro;
			this._frm_Main_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._frm_Main_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frm_Main_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1012, 24);
			this._frm_Main_Toolbars_Dock_Area_Right.Name = "_frm_Main_Toolbars_Dock_Area_Right";
			this._frm_Main_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 675);
			this._frm_Main_Toolbars_Dock_Area_Right.ToolbarsManager = this.menuMain;
			// 
			// _frm_Main_Toolbars_Dock_Area_Top
			// 
			this._frm_Main_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frm_Main_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Gainsboro;
			this._frm_Main_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._frm_Main_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frm_Main_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._frm_Main_Toolbars_Dock_Area_Top.Name = "_frm_Main_Toolbars_Dock_Area_Top";
			this._frm_Main_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1012, 24);
			this._frm_Main_Toolbars_Dock_Area_Top.ToolbarsManager = this.menuMain;
			// 
			// _frm_Main_Toolbars_Dock_Area_Bottom
			// 
			this._frm_Main_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frm_Main_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Gainsboro;
			this._frm_Main_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._frm_Main_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frm_Main_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 699);
			this._frm_Main_Toolbars_Dock_Area_Bottom.Name = "_frm_Main_Toolbars_Dock_Area_Bottom";
			this._frm_Main_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1012, 0);
			this._frm_Main_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.menuMain;
			// 
			// panLeft
			// 
			this.panLeft.Controls.Add(this.ultraListBar1);
			this.panLeft.Controls.Add(this.panel1);
			this.panLeft.Controls.Add(this.panStatus);
			this.panLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panLeft.Location = new System.Drawing.Point(0, 24);
			this.panLeft.Name = "panLeft";
			this.panLeft.Size = new System.Drawing.Size(120, 675);
			this.panLeft.TabIndex = 18;
			// 
			// ultraListBar1
			// 
			appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(237)))), ((int)(((byte)(246)))));
			appearance7.ForeColor = System.Drawing.Color.Black;
			this.ultraListBar1.Appearance = appearance7;
			this.ultraListBar1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraListBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraListBar1.FlatMode = true;
			this.ultraListBar1.GroupHeadersVisible = false;
			appearance8.BackColor = System.Drawing.Color.Gainsboro;
			appearance8.BackColor2 = System.Drawing.Color.Silver;
			appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			group1.HeaderAppearance = appearance8;
			group1.Key = "Norlavik";
			group1.Text = "Applications";
			this.ultraListBar1.Groups.Add(group1);
			this.ultraListBar1.Location = new System.Drawing.Point(0, 24);
			this.ultraListBar1.Name = "ultraListBar1";
			this.ultraListBar1.Size = new System.Drawing.Size(120, 627);
			this.ultraListBar1.SupportThemes = false;
			this.ultraListBar1.ItemSelected += new Infragistics.Win.UltraWinListBar.ItemEventHandler(this.ultraListBar1_ItemSelected);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.ultraGroupBox2);
			this.panel1.Controls.Add(this.panel6);
			this.panel1.Controls.Add(this.panel5);
			this.panel1.Controls.Add(this.panel4);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(120, 24);
			this.panel1.TabIndex = 1;
			// 
			// ultraGroupBox2
			// 
			appearance9.BackColor = System.Drawing.Color.Gainsboro;
			appearance9.BackColor2 = System.Drawing.Color.Silver;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.ultraGroupBox2.Appearance = appearance9;
			this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoftShadow;
			this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
			this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox2.Location = new System.Drawing.Point(1, 1);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(119, 22);
			this.ultraGroupBox2.SupportThemes = false;
			this.ultraGroupBox2.TabIndex = 3;
			// 
			// ultraLabel1
			// 
			appearance10.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance10.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraLabel1.Appearance = appearance10;
			this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraLabel1.Location = new System.Drawing.Point(1, 2);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(117, 19);
			this.ultraLabel1.SupportThemes = false;
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Applications";
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.White;
			this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel6.Location = new System.Drawing.Point(0, 1);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(1, 22);
			this.panel6.TabIndex = 2;
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.White;
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(120, 1);
			this.panel5.TabIndex = 1;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.Gray;
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(0, 23);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(120, 1);
			this.panel4.TabIndex = 0;
			// 
			// panStatus
			// 
			this.panStatus.Controls.Add(this.ultraGroupBox1);
			this.panStatus.Controls.Add(this.panel3);
			this.panStatus.Controls.Add(this.panel2);
			this.panStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panStatus.Location = new System.Drawing.Point(0, 651);
			this.panStatus.Name = "panStatus";
			this.panStatus.Size = new System.Drawing.Size(120, 24);
			this.panStatus.TabIndex = 31;
			// 
			// ultraGroupBox1
			// 
			appearance11.BackColor = System.Drawing.Color.Gainsboro;
			appearance11.BackColor2 = System.Drawing.Color.Silver;
			appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.ultraGroupBox1.Appearance = appearance11;
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoftShadow;
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 2);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(120, 22);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 2;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.White;
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 1);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(120, 1);
			this.panel3.TabIndex = 1;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.DimGray;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(120, 1);
			this.panel2.TabIndex = 0;
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.Color.DimGray;
			this.splitter1.Location = new System.Drawing.Point(120, 24);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(1, 675);
			this.splitter1.TabIndex = 24;
			this.splitter1.TabStop = false;
			// 
			// frm_Main
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(1012, 699);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panLeft);
			this.Controls.Add(this._frm_Main_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._frm_Main_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._frm_Main_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._frm_Main_Toolbars_Dock_Area_Bottom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Name = "frm_Main";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Norlavik CommPro 1.1.11";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frm_Main_Closing);
			this.Load += new System.EventHandler(this.frm_Main_Load);
			((System.ComponentModel.ISupportInitialize)(this.menuMain)).EndInit();
			this.panLeft.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			this.panStatus.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args) 
		{
			Application.Run(new frm_Main(args));
		}
		#endregion

		/// <summary>
		/// This function loads in the appropriate plugin and tells it to read
		/// the file that was passed to the shell in a call using CommPro.
		/// </summary>
		/// <param name="filename">The file name that was passed into CommPro.</param>
		/// <returns>If loaded successfully it returns true.  Otherwise it returns false.</returns>
		#region Private Functions

		private bool LoadStartupFile(string filename)
		{
			// Get the extension of the file.
			int extIndex = filename.LastIndexOf(".");
			// With no dot, LastIndexOf gives -1 and Substring(0) returns the whole name as the
			// extension. Example: "C:\data\Report.CFG" gives "cfg".
			string ext = filename.Substring(extIndex + 1).ToLower();

			bool loaded = false;
			// The first plugin that starts with the file ends the search.
			for(int i = 0; i < m_PluginApps.Count && !loaded; i++)
			{
				IPluginApp plApp = (IPluginApp)m_PluginApps[i];
				string[] plExts = plApp.GetFileExtensions;
				foreach(string plExt in plExts)
				{
					// Get the extension if this plugin into lower case
					string lcExt = plExt.ToLower();

					// Compare the extension with this plugins extension
					if(lcExt == ext)
					{
						// Tell the plugin to open the file
						string[] files = new string[1];
						files[0] = filename;

						// The plugin is recorded before it starts and cleared again on failure.
						// This keeps Closing and Exit from calling EndApplication on a plugin that
						// never started.
						m_CurrentApp = plApp;

						// Start the plugin application
						if(m_CurrentApp.StartApplication(this, files))
						{
							loaded = true;
						}
						// The plugin failed to start, reset the variable
						else
						{
							m_CurrentApp = null;
						}

						// Found what we needed, no need to continue through the loop.
						break;
					}
				}
			}

			return loaded;
		}

		/// <summary>
		/// This function loads a plugin application for the given assembly path.
		/// </summary>
		/// <param name="filename">The given assembly path.</param>
		/// <returns>This function returns the plugin application.  If the given assembly was not a plugin, it returns null.</returns>
		private IPluginApp GetPluginApp(string filename)
		{
			// Any failure gives null, so one bad entry is skipped instead of stopping startup.
			// Failures include a file that is not an assembly, a null path, a GetTypes error, or a
			// constructor that throws.
			try
			{
				// First get the assembly paths
				AssemblyName assemName = AssemblyName.GetAssemblyName(filename);

				// Second, load the dll
				Assembly assem = Assembly.Load(assemName);

				// Third, get the proper type
				Type[] types = assem.GetTypes();
				Type pluginType = null;
				for(int i = 0; i < types.Length; i++)
				{
					// The first type implementing the interface wins, matched by full name
					// ignoring case. Activator needs it to have a public parameterless
					// constructor.
					if(types[i].GetInterface("Norlavik.IPluginApp", true) != null)
					{
						pluginType = types[i];
						break;
					}
				}

				// Fourth, create an instance of the interface
				if(pluginType != null)
				{
					// Bring it into a variable
					IPluginApp newPlugin = (IPluginApp)Activator.CreateInstance(pluginType);

					return newPlugin;
				}
				else
				{
					return null;
				}
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// This function will create plugin applications for each of the given assembly paths.
		/// It will then store these plugins in m_PluginApps.
		/// </summary>
		/// <param name="appPaths">The paths to the given applications.</param>
		private void GetPluginApps(ArrayList appPaths)
		{
			for(int i = 0; i < appPaths.Count; i++)
			{
				string fname = (string)appPaths[i];

				IPluginApp plugin = GetPluginApp(fname);

				if(plugin != null)
				{
					m_PluginApps.Add(plugin);
				}
			}
		}

		/// <summary>
		/// This function reads in the paths to the plugin applications.  This information is
		/// found in the "Plugins.xml" file.
		/// </summary>
		/// <returns>A list of the paths given in Plugins.xml</returns>
		private ArrayList GetPluginAppPaths()
		{
			ArrayList appPaths = new ArrayList();

			// Plugins.xml must exist in the startup folder. Nothing in this class catches a
			// missing or malformed file.
			System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader("Plugins.xml");
			// With no resolver, DTDs and external entities named in the file are not fetched.
			reader.XmlResolver = null;
			while(reader.Read())
			{
				if(reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					if(reader.Name == "Plugin")
					{
						// A Plugin element without a path attribute adds null, and GetPluginApp
						// then returns null for it.
						string path = reader.GetAttribute("path");
						appPaths.Add(path);
					}
				}
			}
			reader.Close();

			return appPaths;
		}

		/// <summary>
		/// Create the user interface items for the plugin applications.
		/// </summary>
		private void LoadPluginUI()
		{
			GetPluginApps(GetPluginAppPaths());

			for(int i = 0; i < m_PluginApps.Count; i++)
			{
				IPluginApp plugin = (IPluginApp)m_PluginApps[i];

				string appText = plugin.GetAppName;

				// The group key must match the "Norlavik" key given to the list bar group in
				// InitializeComponent.
				Infragistics.Win.UltraWinListBar.Item item = ultraListBar1.Groups["Norlavik"].Items.Add(appText, appText);
				// ItemSelected reads the plugin back from Tag.
				item.Tag = plugin;
				Image img = plugin.GetAppIcon;
				item.Appearance.Image = img;
				item.Text = appText;
			}
		}

		#endregion

		#region Form Events

		private void frm_Main_Load(object sender, System.EventArgs e)
		{
			CUser32.RemoveMDIClientEdge(this);
		}

		private void frm_Main_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The plugin is ended only if no other handler has already cancelled the close, and
			// a plugin that keeps its window open cancels it.
			if(!e.Cancel)
			{
				if(m_CurrentApp != null)
				{
					e.Cancel = !m_CurrentApp.EndApplication();
					if(!e.Cancel)
						m_CurrentApp = null;
				}
			}
		}

		private void menuMain_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch(e.Tool.Key)
			{
				case "menuFileExit":
					// The current plugin is ended and cleared before Close, so the Closing handler
					// finds null and does not end it twice. A plugin that keeps its window open
					// keeps the shell open.
					if(m_CurrentApp != null)
					{
						if(!m_CurrentApp.EndApplication())
							break;
						m_CurrentApp = null;
					}
					Close();
					break;
				case "menuHelpAbout":
					// Each plugin's about string is appended as is, so it must bring its own line
					// breaks.
					string aboutMsg = "CommPro Shell - Version " + Application.ProductVersion + "\n";

					// Get the version and copy right info from all the applications
					for(int i = 0; i < m_PluginApps.Count; i++)
					{
						IPluginApp plugin = (IPluginApp)m_PluginApps[i];
						aboutMsg += plugin.GetAboutString;
					}

					NorlavikAboutBox about = new NorlavikAboutBox(aboutMsg);
					about.ShowDialog();
					// A form shown with ShowDialog is not disposed when it closes.
					about.Dispose();
					about = null;
					break;
				case "menuSuiteHelp":
					int topicId = 0;
					// Topic 0 is used when no plugin window is open.
					if(m_CurrentApp != null && this.ActiveMdiChild != null)
					{
						topicId = m_CurrentApp.GetHelpTopicId;
					}
					// CommPro.chm must sit beside the executable.
					Help.ShowHelp(this, Application.StartupPath + "\\CommPro.chm", HelpNavigator.Topic, topicId);
					break;
			}
		}

		private void ultraListBar1_ItemSelected(object sender, Infragistics.Win.UltraWinListBar.ItemEventArgs e)
		{
			bool proceed = true;

			Infragistics.Win.UltraWinListBar.Item item = e.Item;
			IPluginApp plugin = (IPluginApp)item.Tag;

			// Only ask to close things if there is an MdiChild to close
			if(m_CurrentApp != null && this.ActiveMdiChild != null)
			{
				// Don't close the child if the new plugin is the same as the current
				// The child must be closed otherwise the file that this plugin wants to open will not be available
				// if it was the same plugin, i.e. the file was recently opened 
				if(plugin == m_CurrentApp)
				{
					// Picking the running plugin again while its window is open leaves it
					// untouched.
					proceed = false;
				}
				else
				{
					DialogResult result = MsgBox.Show(this, "Are you sure you wish to close " + m_CurrentApp.GetAppName + "?", "Norlavik CommPro", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if(result == DialogResult.Yes && m_CurrentApp.EndApplication())
					{
						m_CurrentApp = null;
					}
					else
					{
						// If the user answers No, or the plugin keeps its window open, the current
						// plugin keeps running and the new one is not started.
						proceed = false;
					}
				}
			}
			if(proceed)
			{
				m_CurrentApp = plugin;
				if(m_CurrentApp != null)
				{
					// A null file list starts the plugin without opening a file. A plugin that
					// fails to start is not kept as the current one.
					if(!m_CurrentApp.StartApplication(this, null))
					{
						m_CurrentApp = null;
					}
				}
			}
		}
		#endregion
	}
}
