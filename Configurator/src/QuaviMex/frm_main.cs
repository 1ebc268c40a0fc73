/*
 * Hosts the radio configuration editor inside the host's MDI window and routes toolbar and menu
 * commands to it. The constructor fills the port list from SerialNET, selects the saved port,
 * attaches to the host and shows itself, then opens a file passed on the command line. Each read
 * or write opens a new serial port for that one exchange, while open and save move XML user
 * configurations between disk and the DIO control. The control's Dirty flag ties saving to
 * closing: closing with unsaved changes offers a save, and a save that does not finish cancels the
 * close.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CodeProject.Dialog;

namespace QuaviMex
{
    /// <summary>
    /// The Configurator's main form: hosts the DIO control, reads and writes the radio on the COM
    /// port kept in ConfigOptions, and opens and saves user configurations (.irc).
    /// </summary>
    public class frm_main : System.Windows.Forms.Form
    {
        #region private members
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel panel_port;
        private System.Windows.Forms.Label label_port;
        private System.Windows.Forms.ComboBox comboBox_port;
        private SolriLio.DIO dio1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds the persisted COM port number; it is read once at construction and rewritten
        /// whenever the user picks another port.
        /// </summary>
        private ConfigOptions _options;
        #endregion

        public frm_main(Form mdiform, string[] args)
        {
            InitializeComponent();

            _options = new ConfigOptions();
            foreach (byte number in SerialNET.Port.List)
                comboBox_port.Items.Add("COM" + number);
            // Items have the form COM plus the number, so a saved port 3 selects the COM3 entry; a
            // saved port that is not listed matches no entry.
            comboBox_port.SelectedItem = "COM" + _options.Port;
            // Hooked after the saved port is selected, so only the user's choice is saved.
            comboBox_port.SelectedIndexChanged += new EventHandler(comboBox_port_SelectedIndexChanged);

            // Setting MdiParent before Show makes the form open as a child inside the host's
            // window rather than as a separate top-level window.
            this.MdiParent = mdiform;
            Show();

            // The shell passes the .irc file it was started with; a start from the list bar passes null.
            if (args != null && args.Length > 0)
                openFile(args[0]);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("menuBar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuFile = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuFile");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuRadio = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuRadio");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("buttonBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolRead = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolRead");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolWrite = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolWrite");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolOpen = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolOpen");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolDocument = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolDocument");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuFile1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuOpen = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolOpen");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuDocument = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolDocument");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuClose = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuClose");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool menuRadio1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuRadio");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuRead = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolRead");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuWrite = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolWrite");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuReset = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolReset");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolRead2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolRead");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolWrite2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolWrite");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolOpen2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolOpen");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolSave2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolDocument2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolDocument");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolReset2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolReset");
            Infragistics.Win.UltraWinToolbars.ButtonTool menuClose2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuClose");
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.dio1 = new SolriLio.DIO();
            this.panel_port = new System.Windows.Forms.Panel();
            this.label_port = new System.Windows.Forms.Label();
            this.comboBox_port = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.panel_port.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // ultraToolbar1
            // 
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.Text = "menuBar";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            menuFile,
            menuRadio});
            // 
            // ultraToolbar2
            // 
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            ultraToolbar2.Text = "buttonBar";
            ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolRead,
            toolWrite,
            toolOpen,
            toolSave,
            toolDocument});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
            // 
            // menuFile1
            // 
            menuFile1.SharedProps.Caption = "File";
            menuClose.InstanceProps.IsFirstInGroup = true;
            menuFile1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            menuOpen,
            menuSave,
            menuDocument,
            menuClose});
            // 
            // menuRadio1
            // 
            menuRadio1.SharedProps.Caption = "Radio";
            menuReset.InstanceProps.IsFirstInGroup = true;
            menuRadio1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            menuRead,
            menuWrite,
            menuReset});
            toolRead2.SharedProps.Caption = "Read from Radio";
            toolWrite2.SharedProps.Caption = "Write to Radio";
            toolOpen2.SharedProps.Caption = "Open...";
            toolSave2.SharedProps.Caption = "Save...";
            toolDocument2.SharedProps.Caption = "Documentation";
            toolReset2.SharedProps.Caption = "Reset to Defaults";
            menuClose2.SharedProps.Caption = "Close Configurator";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            menuFile1,
            menuRadio1,
            toolRead2,
            toolWrite2,
            toolOpen2,
            toolSave2,
            toolDocument2,
            toolReset2,
            menuClose2});
            // 
            // dio1
            // 
            this.dio1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dio1.Name = "dio1";
            this.dio1.TabIndex = 1;
            // 
            // panel_port
            // 
            this.panel_port.Controls.Add(this.label_port);
            this.panel_port.Controls.Add(this.comboBox_port);
            this.panel_port.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_port.Name = "panel_port";
            this.panel_port.Size = new System.Drawing.Size(816, 32);
            this.panel_port.TabIndex = 0;
            // 
            // label_port
            // 
            this.label_port.Location = new System.Drawing.Point(8, 6);
            this.label_port.Name = "label_port";
            this.label_port.Size = new System.Drawing.Size(64, 21);
            this.label_port.TabIndex = 0;
            this.label_port.Text = "COM Port:";
            this.label_port.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_port
            // 
            this.comboBox_port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_port.Location = new System.Drawing.Point(80, 6);
            this.comboBox_port.Name = "comboBox_port";
            this.comboBox_port.Size = new System.Drawing.Size(88, 21);
            this.comboBox_port.TabIndex = 1;
            // 
            // frm_main
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(816, 660);
            this.ControlBox = false;
            this.Controls.Add(this.dio1);
            this.Controls.Add(this.panel_port);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_main";
            this.ShowInTaskbar = false;
            this.Text = "Configurator";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frm_main_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.panel_port.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Menu items and toolbar buttons for the same command are built with the same key,
            // e.g. both Read entries use toolRead, so each case serves both.
            switch (e.Tool.Key)
            {
                case "toolRead":
                    talkToRadio(false);
                    break;
                case "toolWrite":
                    talkToRadio(true);
                    break;
                case "toolOpen":
                    OpenFileDialog open = new OpenFileDialog();
                    open.Filter = "Radio Configuration (*.irc)|*.irc";
                    // A cancelled dialog leaves the current configuration and title untouched.
                    if (DlgBox.ShowDialog(open) == DialogResult.OK)
                        openFile(open.FileName);
                    break;
                case "toolSave":
                    save();
                    break;
                case "toolDocument":
                    // Documentation is generated only from fields that pass their own checks.
                    if (ValidateChildren())
                        dio1.GenerateDocumentation();
                    break;
                case "toolReset":
                    // Reset skips the field checks and asks for no confirmation.
                    dio1.ResetToDefaults();
                    break;
                case "menuClose":
                    // Close raises frm_main_Closing, which can cancel it when unsaved changes do
                    // not get saved.
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Once the fields pass their own checks, opens the port kept in the options for the DIO
        /// control's read or write, which report their own failures; a port that cannot be opened
        /// or a link that breaks ends in a message.
        /// </summary>
        private void talkToRadio(bool write)
        {
            if (!ValidateChildren())
                return;
            SerialNET.License lic = new SerialNET.License();
            lic.LicenseKey = "YOUR-SERIALNET-LICENSE-KEY";
            SerialNET.Port port = new SerialNET.Port();
            port.ComPort = _options.Port;
            // The speed is fixed at 19200 baud; only the port number comes from the options.
            port.BaudRate = 19200;
            try
            {
                // Enabling opens the port, so a missing or busy port throws here and lands in the
                // catch before any radio exchange starts.
                port.Enabled = true;
                if (write)
                    dio1.WriteConfigToRadio(port);
                else
                    dio1.ReadConfigFromRadio(port);
            }
            catch (Exception ex)
            {
                MsgBox.Show(this, "No radio could be reached on COM" + port.ComPort + ".\n\n" + ex.Message, "Norlavik CommPro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The port is disposed on success and failure alike, so the next read or write can
                // open it again.
                port.Dispose();
            }
        }

        /// <summary>
        /// Loads a user configuration; the DIO control validates it and tells the user when it does
        /// not fit, and then the blank, default configuration of a new DIO control is shown.
        /// </summary>
        private void openFile(string fileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                // A return of 0 means the configuration was accepted; any other value falls back
                // to the blank configuration.
                if (dio1.ApplyUserConfig(doc) == 0)
                    Text = "Configurator - " + Path.GetFileName(fileName);
                else
                {
                    // The temporary control only supplies its default configuration and is
                    // disposed once that has been applied.
                    using (SolriLio.DIO blank = new SolriLio.DIO())
                        dio1.ApplyUserConfig(blank.GetUserConfig());
                    Text = "Configurator";
                }
            }
            catch (Exception ex)
            {
                // A missing file or malformed XML throws from Load and leaves the shown
                // configuration and title as they were.
                MsgBox.Show(this, "The configuration file " + fileName + " could not be opened.\n\n" + ex.Message, "Norlavik CommPro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Once the fields pass their own checks, asks for a file name and saves the on-screen
        /// configuration there; false when nothing was saved.
        /// </summary>
        private bool save()
        {
            if (!ValidateChildren())
                return false;
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Radio Configuration (*.irc)|*.irc";
            // A name typed without an extension gets .irc appended.
            dlg.DefaultExt = "irc";
            if (DlgBox.ShowDialog(dlg) != DialogResult.OK)
                return false;
            try
            {
                dio1.GetUserConfig().Save(dlg.FileName);
                // Dirty is cleared only after the write succeeds, so a failed save still prompts
                // on close.
                dio1.Dirty = false;
                Text = "Configurator - " + Path.GetFileName(dlg.FileName);
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.Show(this, "The configuration could not be saved to " + dlg.FileName + ".\n\n" + ex.Message, "Norlavik CommPro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void comboBox_port_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Substring(3) strips the COM prefix, so COM12 stores port 12; the new port is written
            // to the options file at once.
            _options.Port = Convert.ToInt32(((string)comboBox_port.SelectedItem).Substring(3));
            _options.SaveToFile();
        }

        private void frm_main_Closing(object sender, CancelEventArgs e)
        {
            // Answering No closes without saving. On Yes, a save that is cancelled, fails its
            // checks or fails to write returns false and cancels the close, which leaves the form
            // open and makes the plugin's EndApplication return false.
            if (dio1.Dirty && MsgBox.Show(this, "The configuration has changed.  Save it before closing?", "Norlavik CommPro", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                e.Cancel = !save();
        }
    }
}
