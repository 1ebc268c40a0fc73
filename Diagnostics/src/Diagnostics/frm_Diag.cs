/*
 * Drives a DiagNetwork from one MDI child form. The constructor sets up the list columns and
 * parameter choices, hooks the network's four events, shows the form and opens the file named by
 * the first argument, if there is one. Every toolbar and menu click arrives in one handler that
 * switches on the tool key, and connecting, opening and closing return through showConnected and
 * showNetwork so the toolbar and lists follow the network's state. Each radio row keeps its Radio
 * in the item's Tag, and selectedRadio reads it back for the graph and the EEPROM dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Chart;
using Infragistics.Win.UltraWinToolbars;
using CodeProject.Dialog;
using QuariTix;

namespace Diagnostics
{
	/// <summary>
	/// The Diagnostics main form: connects a DiagNetwork, lists its radios with their main values
	/// and the network's alerts, graphs the selected radio's history, changes a radio's EEPROM
	/// setting, and saves and opens the network as an .inw file.
	/// </summary>
	public class frm_Diag : System.Windows.Forms.Form
	{
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frm_Diag_Toolbars_Dock_Area_Top;
		private System.Windows.Forms.Panel frm_Diag_Fill_Panel;
		private System.Windows.Forms.ListView lvRadios;
		private System.Windows.Forms.Label labParameter;
		private System.Windows.Forms.ComboBox cboParameter;
		private C1.Win.C1Chart.C1Chart c1Chart1;
		private System.Windows.Forms.ListView lvAlerts;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Created once in the constructor and kept for the form's life; every handler reads its
		/// connection state, results map and plot switches.
		/// </summary>
		private DiagNetwork _network;
		/// <summary>
		/// Empty until a file opens or saves; the save dialog starts from it.
		/// </summary>
		private string _fileName = "";

		public frm_Diag(Form mdiform, string[] args)
		{
			InitializeComponent();

			// The column order must match the values array in showRadio, which writes value i into
			// sub-item i.
			foreach (string column in new string[] { "ID", "Name", "Role", "Signal", "Noise", "Margin", "Decode", "Voltage", "Temperature" })
				lvRadios.Columns.Add(column, 100);
			foreach (string column in new string[] { "Time", "ID", "Name", "Alert", "Detail" })
				lvAlerts.Columns.Add(column, column == "Detail" ? 400 : 130);
			// Network ID (High) offers no values to choose in frm_ChangeEeprom, and both baud rate
			// parameters change the same two registers.
			for (int p = frm_ChangeEeprom.SUBNET_ID; p < frm_ChangeEeprom.NETWORK_ID_HIGH; p++)
				if (p != frm_ChangeEeprom.BAUD_RATE_LOW)
					cboParameter.Items.Add(new ChangeItem(frm_ChangeEeprom.getParameterName(p), p));
			// Setting index 0 throws on an empty list, so the loop above must add at least one
			// parameter; the EEPROM handler then always has a SelectedItem to cast.
			cboParameter.SelectedIndex = 0;

			_network = new DiagNetwork(this);
			_network.RadioUpdatedEvent += new RadioUpdatedNotice(network_RadioUpdated);
			_network.ResponsesUpdatedEvent += new ResponsesUpdatedNotice(network_ResponsesUpdated);
			_network.ClearNetworkResultsEvent += new ClearNetworkResultsNotice(network_ClearNetworkResults);
			_network.DisconnectedEvent += new DisconnectedNotice(network_Disconnected);

			// The form is shown before the network is drawn and any file opens, so a failed open
			// reports its message over a visible form.
			this.MdiParent = mdiform;
			Show();

			showNetwork();
			showConnected();
			if (args != null && args.Length > 0)
				open(args[0]);
		}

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
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("menuBar");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool menuFile = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuFile");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool menuTools = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuTools");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("buttonBar");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolConnect = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolConnect");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolOpen = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolOpen");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSave");
			Infragistics.Win.UltraWinToolbars.StateButtonTool toolPlotSignal = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolPlotSignal");
			Infragistics.Win.UltraWinToolbars.StateButtonTool toolPlotNoise = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolPlotNoise");
			Infragistics.Win.UltraWinToolbars.StateButtonTool toolPlotDecode = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolPlotDecode");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolChangeEeprom = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolChangeEeprom");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool menuFile1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuFile");
			Infragistics.Win.UltraWinToolbars.ButtonTool menuConnect = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolConnect");
			Infragistics.Win.UltraWinToolbars.ButtonTool menuOpen = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolOpen");
			Infragistics.Win.UltraWinToolbars.ButtonTool menuSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSave");
			Infragistics.Win.UltraWinToolbars.ButtonTool menuClose = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuClose");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool menuTools1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuTools");
			Infragistics.Win.UltraWinToolbars.ButtonTool menuChangeEeprom = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolChangeEeprom");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolConnect1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolConnect");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolOpen1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolOpen");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolSave1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSave");
			Infragistics.Win.UltraWinToolbars.StateButtonTool toolPlotSignal1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolPlotSignal");
			Infragistics.Win.UltraWinToolbars.StateButtonTool toolPlotNoise1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolPlotNoise");
			Infragistics.Win.UltraWinToolbars.StateButtonTool toolPlotDecode1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolPlotDecode");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolChangeEeprom1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolChangeEeprom");
			Infragistics.Win.UltraWinToolbars.ButtonTool menuClose1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("menuClose");
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._frm_Diag_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.frm_Diag_Fill_Panel = new System.Windows.Forms.Panel();
			this.lvRadios = new System.Windows.Forms.ListView();
			this.labParameter = new System.Windows.Forms.Label();
			this.cboParameter = new System.Windows.Forms.ComboBox();
			this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
			this.lvAlerts = new System.Windows.Forms.ListView();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.frm_Diag_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.LockToolbars = true;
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
			menuTools});
			// 
			// ultraToolbar2
			// 
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 1;
			ultraToolbar2.Text = "buttonBar";
			toolPlotSignal.InstanceProps.IsFirstInGroup = true;
			toolChangeEeprom.InstanceProps.IsFirstInGroup = true;
			ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			toolConnect,
			toolOpen,
			toolSave,
			toolPlotSignal,
			toolPlotNoise,
			toolPlotDecode,
			toolChangeEeprom});
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
			ultraToolbar1,
			ultraToolbar2});
			// 
			// menuFile1
			// 
			menuFile1.SharedProps.Caption = "File";
			menuClose.InstanceProps.IsFirstInGroup = true;
			menuFile1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			menuConnect,
			menuOpen,
			menuSave,
			menuClose});
			// 
			// menuTools1
			// 
			menuTools1.SharedProps.Caption = "Tools";
			menuTools1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			menuChangeEeprom});
			toolConnect1.SharedProps.Caption = "Connect";
			toolOpen1.SharedProps.Caption = "Open...";
			toolSave1.SharedProps.Caption = "Save...";
			toolPlotSignal1.SharedProps.Caption = "Signal";
			toolPlotNoise1.SharedProps.Caption = "Noise";
			toolPlotDecode1.SharedProps.Caption = "Decode";
			toolChangeEeprom1.SharedProps.Caption = "Change EEPROM...";
			menuClose1.SharedProps.Caption = "Close Diagnostics";
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			menuFile1,
			menuTools1,
			toolConnect1,
			toolOpen1,
			toolSave1,
			toolPlotSignal1,
			toolPlotNoise1,
			toolPlotDecode1,
			toolChangeEeprom1,
			menuClose1});
			// 
			// _frm_Diag_Toolbars_Dock_Area_Top
			// 
			this._frm_Diag_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._frm_Diag_Toolbars_Dock_Area_Top.Name = "_frm_Diag_Toolbars_Dock_Area_Top";
			this._frm_Diag_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// frm_Diag_Fill_Panel
			// 
			this.frm_Diag_Fill_Panel.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.frm_Diag_Fill_Panel.Controls.Add(this.lvRadios);
			this.frm_Diag_Fill_Panel.Controls.Add(this.labParameter);
			this.frm_Diag_Fill_Panel.Controls.Add(this.cboParameter);
			this.frm_Diag_Fill_Panel.Controls.Add(this.c1Chart1);
			this.frm_Diag_Fill_Panel.Controls.Add(this.lvAlerts);
			this.frm_Diag_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.frm_Diag_Fill_Panel.Name = "frm_Diag_Fill_Panel";
			this.frm_Diag_Fill_Panel.Size = new System.Drawing.Size(998, 616);
			// 
			// lvRadios
			// 
			this.lvRadios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lvRadios.FullRowSelect = true;
			this.lvRadios.HideSelection = false;
			this.lvRadios.Location = new System.Drawing.Point(8, 8);
			this.lvRadios.MultiSelect = false;
			this.lvRadios.Name = "lvRadios";
			this.lvRadios.Size = new System.Drawing.Size(982, 160);
			this.lvRadios.TabIndex = 0;
			this.lvRadios.View = System.Windows.Forms.View.Details;
			this.lvRadios.SelectedIndexChanged += new System.EventHandler(this.lvRadios_SelectedIndexChanged);
			// 
			// labParameter
			// 
			this.labParameter.Location = new System.Drawing.Point(8, 180);
			this.labParameter.Name = "labParameter";
			this.labParameter.Size = new System.Drawing.Size(112, 16);
			this.labParameter.Text = "EEPROM parameter:";
			// 
			// cboParameter
			// 
			this.cboParameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboParameter.Location = new System.Drawing.Point(120, 176);
			this.cboParameter.Name = "cboParameter";
			this.cboParameter.Size = new System.Drawing.Size(200, 21);
			this.cboParameter.TabIndex = 1;
			// 
			// c1Chart1
			// 
			this.c1Chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.c1Chart1.DataSource = null;
			this.c1Chart1.Location = new System.Drawing.Point(8, 204);
			this.c1Chart1.Name = "c1Chart1";
			this.c1Chart1.PropBag = "<?xml version=\"1.0\"?><Chart2DPropBag Version=\"\"><ChartGroupsCollection><ChartGroup Name=\"Group1\">" +
				"<DataSerializer DefaultSet=\"True\"><DataSeriesCollection>" +
				"<DataSeriesSerializer><LineStyle Thickness=\"2\" Color=\"Blue\" /><SymbolStyle Shape=\"None\" /><SeriesLabel>Signal</SeriesLabel></DataSeriesSerializer>" +
				"<DataSeriesSerializer><LineStyle Thickness=\"2\" Color=\"Red\" /><SymbolStyle Shape=\"None\" /><SeriesLabel>Noise</SeriesLabel></DataSeriesSerializer>" +
				"<DataSeriesSerializer><LineStyle Thickness=\"2\" Color=\"Green\" /><SymbolStyle Shape=\"None\" /><SeriesLabel>Decode (%)</SeriesLabel></DataSeriesSerializer>" +
				"</DataSeriesCollection></DataSerializer></ChartGroup></ChartGroupsCollection><Legend Compass=\"North\" Visible=\"True\" /><Axes>" +
				"<Axis Max=\"60\" Min=\"0\" UnitMajor=\"10\" AutoMax=\"False\" AutoMin=\"False\" Compass=\"South\"><Text>Seconds</Text><GridMajor Visible=\"True\" /></Axis>" +
				"<Axis Max=\"120\" Min=\"0\" UnitMajor=\"10\" AutoMax=\"False\" AutoMin=\"False\" Compass=\"West\"><Text>Level</Text><GridMajor Visible=\"True\" /></Axis>" +
				"</Axes></Chart2DPropBag>";
			this.c1Chart1.Size = new System.Drawing.Size(982, 264);
			this.c1Chart1.TabIndex = 2;
			// 
			// lvAlerts
			// 
			this.lvAlerts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lvAlerts.FullRowSelect = true;
			this.lvAlerts.Location = new System.Drawing.Point(8, 476);
			this.lvAlerts.Name = "lvAlerts";
			this.lvAlerts.Size = new System.Drawing.Size(982, 132);
			this.lvAlerts.TabIndex = 3;
			this.lvAlerts.View = System.Windows.Forms.View.Details;
			// 
			// frm_Diag
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(998, 670);
			this.ControlBox = false;
			this.Controls.Add(this.frm_Diag_Fill_Panel);
			this.Controls.Add(this._frm_Diag_Toolbars_Dock_Area_Top);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_Diag";
			this.ShowInTaskbar = false;
			this.Text = "Diagnostics";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frm_Diag_Closing);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.frm_Diag_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "toolConnect":
					// Options are saved only when the connect dialog leaves the network connected;
					// either way the caption and tool states are refreshed below.
					if (!_network.IsConnected)
					{
						new frmConnect(_network).ShowDialog(this);
						if (_network.IsConnected)
							_network.Options.SaveToFile();
					}
					else
						_network.Disconnect();
					showConnected();
					break;
				case "toolOpen":
					OpenFileDialog openDialog = new OpenFileDialog();
					openDialog.Filter = "Network files (*.inw)|*.inw";
					// Cancelling leaves the network and the file name unchanged.
					if (DlgBox.ShowDialog(openDialog) == DialogResult.OK)
						open(openDialog.FileName);
					break;
				case "toolSave":
					SaveFileDialog saveDialog = new SaveFileDialog();
					saveDialog.Filter = "Network files (*.inw)|*.inw";
					saveDialog.FileName = _fileName;
					if (DlgBox.ShowDialog(saveDialog) == DialogResult.OK)
					{
						// The chosen name becomes the default for the next save and for the save
						// offered on closing.
						_fileName = saveDialog.FileName;
						_network.SaveToFile(_fileName, false, null);
					}
					break;
				case "toolPlotSignal":
					// The switch lives on the network, where showNetwork reads it back after a
					// load or clear and plot reads it to choose which series to fill.
					_network.PlotSignal = ((StateButtonTool)e.Tool).Checked;
					plot();
					break;
				case "toolPlotNoise":
					_network.PlotNoise = ((StateButtonTool)e.Tool).Checked;
					plot();
					break;
				case "toolPlotDecode":
					_network.PlotDecode = ((StateButtonTool)e.Tool).Checked;
					plot();
					break;
				case "toolChangeEeprom":
					if (selectedRadio() != null)
					{
						frm_ChangeEeprom change = new frm_ChangeEeprom();
						// Only a return of 1 from initializeChange yields the current value; any
						// other result leaves current null, and the message below is shown instead
						// of the dialog.
						string current = change.initializeChange(((ChangeItem)cboParameter.SelectedItem).IntValue, selectedRadio().ID, _network.ResultsMap, _network.Poller, _network.Parser) == 1 ? change.getCurrentValueString() : null;
						// A value the radio has not returned yet reads -1 or --, and the dialog then has no value selected to write.
						if (current == null || current.EndsWith("-1") || current == "--")
						{
							MsgBox.Show(this, "The " + cboParameter.SelectedItem + " of this radio can't be changed yet.", "Norlavik CommPro");
							break;
						}
						change.ShowDialog(this);
						// The dialog ends itself with Dispose, which under Mono leaves this form and the shell disabled.
						Enabled = TopLevelControl.Enabled = true;
					}
					break;
				case "menuClose":
					Close();
					break;
			}
		}

		private void open(string fileName)
		{
			// Any exception from LoadFromFile counts as a failed load, and _fileName changes only
			// on success.
			bool loaded;
			try
			{
				loaded = _network.LoadFromFile(fileName, false, null);
			}
			catch (Exception)
			{
				loaded = false;
			}
			if (loaded)
				_fileName = fileName;
			else
				MsgBox.Show(this, "Could not open the network file (" + fileName + ").", "Norlavik CommPro");
			// Runs whether or not the load succeeded, so the lists show whatever the network holds
			// after the attempt.
			showNetwork();
		}

		/// <summary>Shows the whole network again: radios, alerts, plot switches and graph.</summary>
		private void showNetwork()
		{
			// showRadio adds only missing rows, so clearing first drops radios that are no longer
			// in ResultsMap.
			lvRadios.Items.Clear();
			foreach (Radio radio in _network.ResultsMap.Values)
				showRadio(radio);
			showAlerts();
			((StateButtonTool)ultraToolbarsManager1.Tools["toolPlotSignal"]).Checked = _network.PlotSignal;
			((StateButtonTool)ultraToolbarsManager1.Tools["toolPlotNoise"]).Checked = _network.PlotNoise;
			((StateButtonTool)ultraToolbarsManager1.Tools["toolPlotDecode"]).Checked = _network.PlotDecode;
			plot();
		}

		private void showConnected()
		{
			// Opening a file is blocked while connected, and an EEPROM change needs a connection.
			ultraToolbarsManager1.Tools["toolConnect"].SharedProps.Caption = _network.IsConnected ? "Disconnect" : "Connect";
			ultraToolbarsManager1.Tools["toolOpen"].SharedProps.Enabled = !_network.IsConnected;
			ultraToolbarsManager1.Tools["toolChangeEeprom"].SharedProps.Enabled = _network.IsConnected;
		}

		private void showRadio(Radio radio)
		{
			string key = radio.ID.ToString();
			// Rows are keyed by the radio ID as text, and the lookup yields null for a new radio;
			// a known radio's row is updated in place, so its selection survives.
			ListViewItem item = lvRadios.Items[key];
			if (item == null)
			{
				item = lvRadios.Items.Add(key, "", -1);
				item.Tag = radio;
				// Pads the row so every column has a sub-item; with nine columns that is the item
				// text plus eight blanks, and the loop below can then write each index.
				while (item.SubItems.Count < lvRadios.Columns.Count)
					item.SubItems.Add("");
			}
			string[] values = { radio.AddressString(), radio.RadioNameString.Trim(), radio.Role, radio.InSignalString, radio.InNoiseString,
								  radio.InMarginString, radio.DecodeSuccessString, radio.VoltageString, radio.TemperatureString };
			for (int i = 0; i < values.Length; i++)
				item.SubItems[i].Text = values[i];
		}

		private void showAlerts()
		{
			lvAlerts.BeginUpdate();
			lvAlerts.Items.Clear();
			foreach (DiagAlertLogEntry alert in _network.GlobalAlerts)
				lvAlerts.Items.Add(new ListViewItem(new string[] { alert.TimeStamp.ToString("G"), alert.IDString, alert.Name, alert.AlertTypeString, alert.Message }));
			lvAlerts.EndUpdate();
		}

		private Radio selectedRadio()
		{
			// MultiSelect is off, so at most one item is selected, and its Tag is the Radio set in
			// showRadio.
			return lvRadios.SelectedItems.Count > 0 ? (Radio)lvRadios.SelectedItems[0].Tag : null;
		}

		/// <summary>Graphs the selected radio's history over the seconds since its first point; series switched off stay empty.</summary>
		private void plot()
		{
			// Without a selection the history is empty, which leaves all three series cleared.
			object[] history = selectedRadio() != null ? selectedRadio().DiagDataHistory : new object[0];
			double[] x = new double[history.Length];
			int[][] y = { new int[history.Length], new int[history.Length], new int[history.Length] };
			for (int i = 0; i < history.Length; i++)
			{
				GraphData point = (GraphData)history[i];
				// Times are relative to the first point: points at t, t+5 s and t+90 s plot at 0,
				// 5 and 90.
				x[i] = point.TimeStamp.Subtract(((GraphData)history[0]).TimeStamp).TotalSeconds;
				y[0][i] = point.SignalIn;
				y[1][i] = point.NoiseIn;
				y[2][i] = point.Decode;
			}
			// The axis spans at least 60 seconds and grows to the last point rounded up, so 90.4
			// gives 91.
			c1Chart1.ChartArea.AxisX.Max = Math.Max(60, Math.Ceiling(x.Length > 0 ? x[x.Length - 1] : 0));
			bool[] shown = { _network.PlotSignal, _network.PlotNoise, _network.PlotDecode };
			for (int s = 0; s < shown.Length; s++)
			{
				// Series index s follows the Signal, Noise, Decode order in both the chart's
				// property bag and y.
				ChartDataSeries series = c1Chart1.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[s];
				series.X.Clear();
				series.Y.Clear();
				if (shown[s])
				{
					series.X.CopyDataIn(x);
					series.Y.CopyDataIn(y[s]);
				}
			}
		}

		private void lvRadios_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			plot();
		}

		private void network_RadioUpdated(object sender, PacketEventArgs e)
		{
			// The packet's address is the key into ResultsMap; the graph is redrawn only when the
			// updated radio is the selected one.
			Radio radio = (Radio)_network.ResultsMap[e.Packet.address];
			showRadio(radio);
			if (radio == selectedRadio())
				plot();
		}

		private void network_ResponsesUpdated(object sender)
		{
			// Raised by the network's response timer: the list is filled on the UI thread.
			if (IsHandleCreated)
				BeginInvoke(new MethodInvoker(showAlerts));
		}

		private void network_ClearNetworkResults(object sender)
		{
			showNetwork();
		}

		private void network_Disconnected(object sender)
		{
			showConnected();
		}

		private void frm_Diag_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Disconnects first, then offers to save through the Save tool's own handler, so the
			// same dialog and _fileName rules apply. Cancelling that dialog does not stop the
			// close, and the options are saved in every case.
			if (_network.IsConnected)
				_network.Disconnect();
			if (_network.IsDirty && MsgBox.Show(this, "Save the changes to the network?", "Norlavik CommPro", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				ultraToolbarsManager1_ToolClick(this, new ToolClickEventArgs(ultraToolbarsManager1.Tools["toolSave"]));
			_network.Options.SaveToFile();
		}
	}
}
