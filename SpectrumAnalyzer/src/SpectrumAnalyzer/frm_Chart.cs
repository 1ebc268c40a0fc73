/*
 * A spectrum-analyzer window shows a live bar chart of per-channel readings from a radio on a
 * serial port, with 16 zone average boxes, an overall average box, a status bar and a PDF report.
 * The constructor wires up the controls, creates the options, radio and port objects, shows the
 * form and runs Connect. Connect hands those three objects to a dialog that fills them in place.
 * On success it resizes the chart for the radio's channel count, creates a fresh
 * SpectrumDataManager, starts both timers and subscribes OnRead. Each packet then flows OnRead →
 * SpectrumDataManager → chart points. The averages timer pulls zone averages into the coloured
 * boxes, and the packet timer turns the count OnRead keeps into a rate. Toolbar clicks are routed
 * through one ToolClick handler; Pause freezes the port and enables the report, which redraws the
 * chart and the averages into a PDF.
 */
namespace SpectrumAnalyzer
{
	#pragma warning disable 1591  // Missing XML comment warning
	#pragma warning disable 1573  // Params warning

	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Text;
	using System.IO;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Drawing.Text;
	using System.Security;
	using CodeProject.Dialog;

	/// <summary>
	/// Form Default
	/// </summary>
	public class frm_Chart : System.Windows.Forms.Form
	{
		#region MemberVariables
		/// <summary>
		/// Owns the timers, image list and toolbar manager created in InitializeComponent; Dispose
		/// releases them through it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Index x in m_panel, m_label and m_ZoneNum is zone x; the constructor fills them in zone
		/// order.
		/// </summary>
		private System.Windows.Forms.Panel[] m_panel = new System.Windows.Forms.Panel[16];
		private System.Windows.Forms.Label[] m_label = new System.Windows.Forms.Label[16];
		private System.Windows.Forms.Label[] m_ZoneNum = new System.Windows.Forms.Label[16];
		/// <summary>
		/// Shared by reference with the connect and options dialogs. It supplies NoiseTolerance for
		/// every colour test, AverageUpdateRate for the averages timer and AverageOverTime for the
		/// data manager.
		/// </summary>
		private AnalyzerOptions m_Options;
		/// <summary>
		/// Filled by the connect dialog. NumberChannels drives the series length, axis range and
		/// loop bounds, and IsValid is how Connect learns that the dialog succeeded.
		/// </summary>
		private RadioType m_RadioType;
		/// <summary>
		/// Raises OnRead for each received packet and is paused by the Pause tool. The Closing
		/// handler disposes it.
		/// </summary>
		private Norlavik.PortManager m_PortManager;
		/// <summary>
		/// Null until the first successful Connect, which replaces it, so averages and maxima
		/// restart on each connection. The averages timer and GenerateReport read it without a null
		/// check and rely on that ordering.
		/// </summary>
		private SpectrumDataManager m_DataManager;
		/// <summary>
		/// Start of the current packet-rate window; Connect sets it and each m_timer tick resets
		/// it.
		/// </summary>
		private System.DateTime m_startTime;
		/// <summary>
		/// Count of good packets since m_startTime, incremented in OnRead and zeroed by
		/// m_timer_Tick.
		/// </summary>
		private long m_countEvents = 0;

		/// <summary>
		/// Decides whether the connection tool runs Connect or Disconnect, and sets that tool's
		/// caption in UpdateToolbar.
		/// </summary>
		bool m_Connected = false;

		//Controls and Components
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel pan_Zone15;
		private System.Windows.Forms.Panel pan_Zone14;
		private System.Windows.Forms.Panel pan_Zone13;
		private System.Windows.Forms.Panel pan_Zone12;
		private System.Windows.Forms.Panel pan_Zone11;
		private System.Windows.Forms.Panel pan_Zone10;
		private System.Windows.Forms.Panel pan_Zone9;
		private System.Windows.Forms.Panel pan_Zone8;
		private System.Windows.Forms.Panel pan_Zone7;
		private System.Windows.Forms.Panel pan_Zone6;
		private System.Windows.Forms.Panel pan_Zone5;
		private System.Windows.Forms.Panel pan_Zone4;
		private System.Windows.Forms.Panel pan_Zone3;
		private System.Windows.Forms.Panel pan_Zone2;
		private System.Windows.Forms.Panel pan_Zone1;
		private System.Windows.Forms.Panel pan_Zone0;
		private System.Windows.Forms.Label lab_ZoneAvg0;
		private System.Windows.Forms.Label lab_ZoneAvg1;
		private System.Windows.Forms.Label lab_ZoneAvg2;
		private System.Windows.Forms.Label lab_ZoneAvg3;
		private System.Windows.Forms.Label lab_ZoneAvg4;
		private System.Windows.Forms.Label lab_ZoneAvg5;
		private System.Windows.Forms.Label lab_ZoneAvg6;
		private System.Windows.Forms.Label lab_ZoneAvg7;
		private System.Windows.Forms.Label lab_ZoneAvg8;
		private System.Windows.Forms.Label lab_ZoneAvg9;
		private System.Windows.Forms.Label lab_ZoneAvg10;
		private System.Windows.Forms.Label lab_ZoneAvg11;
		private System.Windows.Forms.Label lab_ZoneAvg12;
		private System.Windows.Forms.Label lab_ZoneAvg13;
		private System.Windows.Forms.Label lab_ZoneAvg14;
		private System.Windows.Forms.Label lab_ZoneAvg15;
		private System.Windows.Forms.Label lab_ZoneNum0;
		private System.Windows.Forms.Label lab_ZoneNum1;
		private System.Windows.Forms.Label lab_ZoneNum2;
		private System.Windows.Forms.Label lab_ZoneNum3;
		private System.Windows.Forms.Label lab_ZoneNum4;
		private System.Windows.Forms.Label lab_ZoneNum5;
		private System.Windows.Forms.Label lab_ZoneNum6;
		private System.Windows.Forms.Label lab_ZoneNum7;
		private System.Windows.Forms.Label lab_ZoneNum8;
		private System.Windows.Forms.Label lab_ZoneNum9;
		private System.Windows.Forms.Label lab_ZoneNum10;
		private System.Windows.Forms.Label lab_ZoneNum11;
		private System.Windows.Forms.Label lab_ZoneNum12;
		private System.Windows.Forms.Label lab_ZoneNum13;
		private System.Windows.Forms.Label lab_ZoneNum14;
		private System.Windows.Forms.Label lab_ZoneNum15;
		/// <summary>
		/// The designer sets 1000 ms, but Connect overrides this with 3000 ms before enabling it.
		/// </summary>
		private System.Windows.Forms.Timer m_timer;
		private System.Windows.Forms.CheckBox chk_DisplayMax;
		private System.Windows.Forms.Timer m_AveragesTimer;
		private System.Windows.Forms.Label lab_ZoneAverages;
		private System.Windows.Forms.Panel pan_TotalAvg;
		private System.Windows.Forms.Label lab_TotalAvg;
		private System.Windows.Forms.Label lab_Avg;
		private C1.Win.C1Chart.C1Chart c1Chart1;
		/// <summary>
		/// Bar series in chart group 0; InitializeChart re-fetches it from the chart each time it
		/// resizes the data.
		/// </summary>
		private C1.Win.C1Chart.ChartDataSeries m_series;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private System.Windows.Forms.Panel frm_Chart_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frm_Chart_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frm_Chart_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frm_Chart_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frm_Chart_Toolbars_Dock_Area_Bottom;
		/// <summary>
		/// Line series in chart group 1 holding per-channel maxima; -1 points are gaps because of
		/// that group's Hole setting.
		/// </summary>
		private C1.Win.C1Chart.ChartDataSeries m_seriesMax;
		/// <summary>
		/// One document is reused for every report, and GenerateReport clears it first.
		/// </summary>
		private C1.C1Pdf.C1PdfDocument pdfDoc;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panStatus;
		private Infragistics.Win.Misc.UltraGroupBox statusGradientGroup;
		private System.Windows.Forms.Label labStatus3;
		private System.Windows.Forms.Label labStatus2;
		private System.Windows.Forms.Label labStatus1;
		private System.Windows.Forms.Panel panStatusSplit2;
		private System.Windows.Forms.Panel panStatusSplit1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Enabled at design time, so the clock in the status bar runs whether or not a radio is
		/// connected.
		/// </summary>
		private System.Windows.Forms.Timer timerSystem;
#pragma warning restore 1591
		#endregion
		#region MemberFunctions

		#region InitializeComponent
		/// <summary>
		///Initializes new instances of the class.
		/// </summary>
		public frm_Chart(System.Windows.Forms.Form mdiform)
		{
			//Required initializations (windows gen)
			InitializeComponent();

			//Initializations added to main gen
			m_panel[0] = pan_Zone0;
			m_panel[1] = pan_Zone1;
			m_panel[2] = pan_Zone2;
			m_panel[3] = pan_Zone3;
			m_panel[4] = pan_Zone4;
			m_panel[5] = pan_Zone5;
			m_panel[6] = pan_Zone6;
			m_panel[7] = pan_Zone7;
			m_panel[8] = pan_Zone8;
			m_panel[9] = pan_Zone9;
			m_panel[10] = pan_Zone10;
			m_panel[11] = pan_Zone11;
			m_panel[12] = pan_Zone12;
			m_panel[13] = pan_Zone13;
			m_panel[14] = pan_Zone14;
			m_panel[15] = pan_Zone15;

			m_label[0] = lab_ZoneAvg0;
			m_label[1] = lab_ZoneAvg1;
			m_label[2] = lab_ZoneAvg2;
			m_label[3] = lab_ZoneAvg3;
			m_label[4] = lab_ZoneAvg4;
			m_label[5] = lab_ZoneAvg5;
			m_label[6] = lab_ZoneAvg6;
			m_label[7] = lab_ZoneAvg7;
			m_label[8] = lab_ZoneAvg8;
			m_label[9] = lab_ZoneAvg9;
			m_label[10] = lab_ZoneAvg10;
			m_label[11] = lab_ZoneAvg11;
			m_label[12] = lab_ZoneAvg12;
			m_label[13] = lab_ZoneAvg13;
			m_label[14] = lab_ZoneAvg14;
			m_label[15] = lab_ZoneAvg15;

			m_ZoneNum[0] = lab_ZoneNum0;
			m_ZoneNum[1] = lab_ZoneNum1;
			m_ZoneNum[2] = lab_ZoneNum2;
			m_ZoneNum[3] = lab_ZoneNum3;
			m_ZoneNum[4] = lab_ZoneNum4;
			m_ZoneNum[5] = lab_ZoneNum5;
			m_ZoneNum[6] = lab_ZoneNum6;
			m_ZoneNum[7] = lab_ZoneNum7;
			m_ZoneNum[8] = lab_ZoneNum8;
			m_ZoneNum[9] = lab_ZoneNum9;
			m_ZoneNum[10] = lab_ZoneNum10;
			m_ZoneNum[11] = lab_ZoneNum11;
			m_ZoneNum[12] = lab_ZoneNum12;
			m_ZoneNum[13] = lab_ZoneNum13;
			m_ZoneNum[14] = lab_ZoneNum14;
			m_ZoneNum[15] = lab_ZoneNum15;

			// Makes this form a child window of the passed main form.
			MdiParent = mdiform;
			// These must exist before InitializeChart, which reads NumberChannels, ChannelsPerZone
			// and Labels from m_RadioType.
			m_Options = new AnalyzerOptions();
			m_RadioType = new RadioType();
			m_PortManager = new Norlavik.PortManager();

			// This first pass sizes the chart for a newly constructed RadioType; Connect repeats
			// it once the real radio is known.
			InitializeChart();
			InitializeAverages();

			// Shown before Connect so the connection dialog opens over a visible form.
			Show();
			m_Connected = false;
			Connect();
		}
		#endregion InitializeComponent

		private void UpdateToolbar()
		{

			// The cast assumes the toolPause key is a StateButtonTool, as InitializeComponent
			// registers it.
			Infragistics.Win.UltraWinToolbars.StateButtonTool pauseTool =
				(Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["toolPause"];
			// Pause is cleared on every connect or disconnect.
			pauseTool.Checked = false;

			if (m_Connected)
			{
				ultraToolbarsManager1.Tools["toolNewConnection"].SharedProps.Caption = "Disconnect";
				// Report stays disabled here in both states; the Pause tool enables it only while
				// paused.
				ultraToolbarsManager1.Tools["toolGenerateReport"].SharedProps.Enabled = false;
				ultraToolbarsManager1.Tools["toolPause"].SharedProps.Enabled = true;
			}
			else
			{
				ultraToolbarsManager1.Tools["toolNewConnection"].SharedProps.Caption = "Connect";
				ultraToolbarsManager1.Tools["toolGenerateReport"].SharedProps.Enabled = false;
				ultraToolbarsManager1.Tools["toolPause"].SharedProps.Enabled = false;
			}

		}
		private void Connect()
		{

			// The dialog receives the live objects, not copies made here, so anything it sets is
			// what the rest of the form reads.
			frm_Connect cn = new frm_Connect(m_PortManager, m_RadioType, m_Options);

			cn.ShowDialog(this.Parent);

			// The dialog fills m_RadioType, m_PortManager and m_Options in place; success is read
			// from IsValid afterwards.
			if (m_RadioType.IsValid)
			{
				m_Connected = true;

				// Re-run after the dialog because the channel count of the chosen radio sets the
				// series length and axis range.
				InitializeChart();
				InitializeAverages();

				// Shows the port the dialog chose; labStatus2 and labStatus3 hold the packet rate
				// and clock.
				labStatus1.Text = "Connected : COM" + m_PortManager.PortNumber;

				// Sets a 3 s packet-rate window, so the rate label changes every three seconds.
				m_timer.Interval = 3000;
				m_timer.Enabled = true;
				// AverageUpdateRate is in seconds, e.g. 0.5 gives a 500 ms timer.
				m_AveragesTimer.Interval = (int)(m_Options.AverageUpdateRate * 1000);
				m_AveragesTimer.Enabled = true;
				m_startTime = System.DateTime.Now;

				// Replacing the manager drops the previous connection's averages and maxima; it is
				// sized by the channel count the dialog just set.
				m_DataManager = new SpectrumDataManager(m_Options.AverageOverTime, m_RadioType.NumberChannels);

				// Clears any pause left from an earlier session so packets flow again.
				m_PortManager.Pause = false;
				// Added on every successful connect; Disconnect removes it, so a reconnect does
				// not deliver each packet twice.
				m_PortManager.OnRead += new Norlavik.ReadEventHandler(OnRead);
			}
			else
				m_Connected = false;

			// Runs on both outcomes, so a cancelled dialog still leaves the tool caption reading
			// Connect.
			UpdateToolbar();
		}
		private void Disconnect()
		{

			// Answering No leaves the connection, timers and chart untouched.
			if (MsgBox.Show(this, "Are you sure you wish to disconnect?", "Norlavik CommPro", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				if (m_PortManager != null)
				{
					// A new delegate for the same target and method compares equal, so this
					// removes the handler that Connect added.
					m_PortManager.OnRead -= new Norlavik.ReadEventHandler(OnRead);
					// Closed only after the handler is removed, so no packet reaches OnRead during
					// teardown.
					m_PortManager.Close();
				}

				// Clearing IsValid means the next Connect only counts as connected if the dialog
				// validates the radio again.
				m_RadioType.IsValid = false;
				// Timers stop before the boxes and rate label are reset below, so later ticks do
				// not overwrite the zeros.
				m_timer.Enabled = false;
				m_AveragesTimer.Enabled = false;

				// m_RadioType keeps its channel count, so the chart is cleared at the current
				// size, not reset to a default.
				InitializeChart();
				InitializeAverages();

				labStatus1.Text = "Not Connected";
				labStatus2.Text = "Packet Rate : 0.0";

				m_Connected = false;

				UpdateToolbar();

				MsgBox.Show(this, "Please Power Cycle Radio.", "Norlavik CommPro", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		/// <summary>
		/// Handler for the port manager's OnRead event, subscribed in Connect; data is one raw
		/// packet.
		/// </summary>
		private void OnRead(byte[] data)
		{

			// Parsing uses the radio type, so the packet layout follows the connected band;
			// packets that fail IsGood are dropped whole.
			SpectrumData sd = new SpectrumData(m_RadioType, data);

			if (sd.IsGood)
			{
				// Repaint is off while every point is written, so the chart redraws once per
				// packet rather than once per point.
				c1Chart1.Repaint = false;

				// Fed before the bars are drawn so MaxValues already includes this packet when the
				// max line is written below.
				m_DataManager.AddData(sd);

				// Only packets that parse as good are counted, so the packet rate shows usable
				// packets only.
				m_countEvents++;

				// Clamping affects only the drawn bar; the manager has already stored the
				// unclamped value.
				for (int x = 0; x < m_RadioType.NumberChannels; x++)
				{
					//clamp the values for safe chart display
					float v = sd.Data[x];

					// Keeps each bar inside the 0..100 Y axis set in the PropBag.
					if (v > 100)
						v = 100;

					if (v < 0)
						v = 0;

					// Channel x goes to slot x + 1; slot 0 stays empty.
					m_series.PointData[x + 1] = new PointF(x + 1, v);
				}

				// While unchecked, the max points keep their old values but stay hidden because
				// group 1 is invisible.
				if (chk_DisplayMax.Checked)
				{
					// Slot 0 is a hole in the max line, matching the empty slot 0 of the bar
					// series.
					m_seriesMax.PointData[0] = new PointF(0, -1);
					for (int x = 0; x < m_RadioType.NumberChannels; x++)
					{
						m_seriesMax.PointData[x + 1] = new PointF(x + 1, m_DataManager.MaxValues[x]);
					}
				}

				// Points past the channel bars are set to -1, which matches the Hole value this
				// chart group is given in its PropBag, so the max line leaves them undrawn instead
				// of dropping to zero.
				m_seriesMax.PointData[m_RadioType.NumberChannels + 1] = new PointF(m_RadioType.NumberChannels + 1, -1);
				m_seriesMax.PointData[m_RadioType.NumberChannels + 2] = new PointF(m_RadioType.NumberChannels + 2, -1);
				m_seriesMax.PointData[m_RadioType.NumberChannels + 3] = new PointF(m_RadioType.NumberChannels + 3, -1);

				// Slot NumberChannels + 2 is the overall average bar, drawn yellow by the point
				// style set in InitializeChart; slots 0, N+1 and N+3 stay at zero as gaps.
				m_series.PointData[m_RadioType.NumberChannels + 2] = new PointF(m_RadioType.NumberChannels + 2, sd.Averages[0]);

				c1Chart1.Repaint = true;
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here; the port is disposed in the Closing
			// handler.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frm_Chart));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("menu");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuFile");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuTools");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolbar");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolNewConnection");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolPause", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolGenerateReport");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolOptions");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolGenerateReport");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolNewConnection");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolFileClose");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolOptions");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuFile");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolNewConnection");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolGenerateReport");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolFileClose");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuTools");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolPause", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolOptions");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolPause", "");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.m_timer = new System.Windows.Forms.Timer(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lab_ZoneAverages = new System.Windows.Forms.Label();
			this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
			this.pan_Zone15 = new System.Windows.Forms.Panel();
			this.lab_ZoneAvg15 = new System.Windows.Forms.Label();
			this.pan_Zone14 = new System.Windows.Forms.Panel();
			this.lab_ZoneAvg14 = new System.Windows.Forms.Label();
			this.pan_Zone13 = new System.Windows.Forms.Panel();
			this.lab_ZoneAvg13 = new System.Windows.Forms.Label();
			this.pan_Zone12 = new System.Windows.Forms.Panel();
			this.lab_ZoneAvg12 = new System.Windows.Forms.Label();
			this.pan_Zone11 = new System.Windows.Forms.Panel();
			this.lab_ZoneAvg11 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pan_Zone10 = new System.Windows.Forms.Panel();
			this.lab_ZoneAvg10 = new System.Windows.Forms.Label();
			this.pan_Zone9 = new System.Windows.Forms.Panel();
			this.lab_ZoneAvg9 = new System.Windows.Forms.Label();
			this.pan_Zone8 = new System.Windows.Forms.Panel();
			this.lab_ZoneAvg8 = new System.Windows.Forms.Label();
			this.pan_Zone7 = new System.Windows.Forms.Panel();
			this.lab_ZoneAvg7 = new System.Windows.Forms.Label();
			this.pan_Zone6 = new System.Windows.Forms.Panel();
			this.lab_ZoneAvg6 = new System.Windows.Forms.Label();
			this.pan_Zone5 = new System.Windows.Forms.Panel();
			this.lab_ZoneAvg5 = new System.Windows.Forms.Label();
			this.pan_Zone4 = new System.Windows.Forms.Panel();
			this.lab_ZoneAvg4 = new System.Windows.Forms.Label();
			this.pan_Zone3 = new System.Windows.Forms.Panel();
			this.lab_ZoneAvg3 = new System.Windows.Forms.Label();
			this.pan_Zone2 = new System.Windows.Forms.Panel();
			this.lab_ZoneAvg2 = new System.Windows.Forms.Label();
			this.pan_Zone1 = new System.Windows.Forms.Panel();
			this.lab_ZoneAvg1 = new System.Windows.Forms.Label();
			this.pan_Zone0 = new System.Windows.Forms.Panel();
			this.lab_ZoneAvg0 = new System.Windows.Forms.Label();
			this.chk_DisplayMax = new System.Windows.Forms.CheckBox();
			this.m_AveragesTimer = new System.Windows.Forms.Timer(this.components);
			this.pan_TotalAvg = new System.Windows.Forms.Panel();
			this.lab_TotalAvg = new System.Windows.Forms.Label();
			this.lab_Avg = new System.Windows.Forms.Label();
			this.lab_ZoneNum0 = new System.Windows.Forms.Label();
			this.lab_ZoneNum1 = new System.Windows.Forms.Label();
			this.lab_ZoneNum2 = new System.Windows.Forms.Label();
			this.lab_ZoneNum3 = new System.Windows.Forms.Label();
			this.lab_ZoneNum4 = new System.Windows.Forms.Label();
			this.lab_ZoneNum5 = new System.Windows.Forms.Label();
			this.lab_ZoneNum6 = new System.Windows.Forms.Label();
			this.lab_ZoneNum7 = new System.Windows.Forms.Label();
			this.lab_ZoneNum8 = new System.Windows.Forms.Label();
			this.lab_ZoneNum9 = new System.Windows.Forms.Label();
			this.lab_ZoneNum10 = new System.Windows.Forms.Label();
			this.lab_ZoneNum11 = new System.Windows.Forms.Label();
			this.lab_ZoneNum12 = new System.Windows.Forms.Label();
			this.lab_ZoneNum13 = new System.Windows.Forms.Label();
			this.lab_ZoneNum14 = new System.Windows.Forms.Label();
			this.lab_ZoneNum15 = new System.Windows.Forms.Label();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.frm_Chart_Fill_Panel = new System.Windows.Forms.Panel();
			this._frm_Chart_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frm_Chart_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frm_Chart_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frm_Chart_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.pdfDoc = new C1.C1Pdf.C1PdfDocument();
			this.panStatus = new System.Windows.Forms.Panel();
			this.statusGradientGroup = new Infragistics.Win.Misc.UltraGroupBox();
			this.labStatus3 = new System.Windows.Forms.Label();
			this.labStatus2 = new System.Windows.Forms.Label();
			this.labStatus1 = new System.Windows.Forms.Label();
			this.panStatusSplit2 = new System.Windows.Forms.Panel();
			this.panStatusSplit1 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.timerSystem = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit();
			this.pan_Zone15.SuspendLayout();
			this.pan_Zone14.SuspendLayout();
			this.pan_Zone13.SuspendLayout();
			this.pan_Zone12.SuspendLayout();
			this.pan_Zone11.SuspendLayout();
			this.pan_Zone10.SuspendLayout();
			this.pan_Zone9.SuspendLayout();
			this.pan_Zone8.SuspendLayout();
			this.pan_Zone7.SuspendLayout();
			this.pan_Zone6.SuspendLayout();
			this.pan_Zone5.SuspendLayout();
			this.pan_Zone4.SuspendLayout();
			this.pan_Zone3.SuspendLayout();
			this.pan_Zone2.SuspendLayout();
			this.pan_Zone1.SuspendLayout();
			this.pan_Zone0.SuspendLayout();
			this.pan_TotalAvg.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.frm_Chart_Fill_Panel.SuspendLayout();
			this.panStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusGradientGroup)).BeginInit();
			this.statusGradientGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_timer
			// 
			this.m_timer.Interval = 1000;
			this.m_timer.Tick += new System.EventHandler(this.m_timer_Tick);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lab_ZoneAverages
			// 
			this.lab_ZoneAverages.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.lab_ZoneAverages.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lab_ZoneAverages.Location = new System.Drawing.Point(64, 440);
			this.lab_ZoneAverages.Name = "lab_ZoneAverages";
			this.lab_ZoneAverages.Size = new System.Drawing.Size(88, 16);
			this.lab_ZoneAverages.TabIndex = 2;
			this.lab_ZoneAverages.Text = "Zone Averages";
			// 
			// c1Chart1
			// 
			this.c1Chart1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.c1Chart1.DataSource = null;
			this.c1Chart1.Location = new System.Drawing.Point(8, 8);
			this.c1Chart1.Name = "c1Chart1";
			this.c1Chart1.PropBag = "<?xml version=\"1.0\"?><Chart2DPropBag Version=\"\"><StyleCollection><NamedStyle Name" +
				"=\"PlotArea\" ParentName=\"Area\" StyleData=\"Border=None,Transparent,1;\" /><Named" +
				"Style Name=\"Legend\" ParentName=\"Legend.default\" /><NamedStyle Name=\"Footer\" Par" +
				"entName=\"Control\" StyleData=\"Border=None,Transparent,1;\" /><NamedStyle Name=\"Ar" +
				"ea\" ParentName=\"Area.default\" /><NamedStyle Name=\"Control\" ParentName=\"Control." +
				"default\" StyleData=\"AlignHorz=Center;BackColor=ControlLightLight;\" /><NamedStyle" +
				" Name=\"AxisX\" ParentName=\"Area\" StyleData=\"Rotation=Rotate0;AlignHorz=Center;Fo" +
				"nt=Microsoft Sans Serif, 8.25pt;AlignVert=Bottom;\" /><NamedStyle Name=\"AxisY\" Pa" +
				"rentName=\"Area\" StyleData=\"Rotation=Rotate270;AlignHorz=Near;AlignVert=Center;\" " +
				"/><NamedStyle Name=\"LabelStyleDefault\" ParentName=\"LabelStyleDefault.default\" St" +
				"yleData=\"Font=Microsoft Sans Serif, 8.25pt;\" /><NamedStyle Name=\"Legend.default" +
				"\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;Wrap=False;AlignVer" +
				"t=Top;\" /><NamedStyle Name=\"LabelStyleDefault.default\" ParentName=\"Control\" Sty" +
				"leData=\"Border=None,Transparent,1;BackColor=Transparent;\" /><NamedStyle Name=\"He" +
				"ader\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;\" /><NamedStyle" +
				" Name=\"Control.default\" ParentName=\"\" StyleData=\"ForeColor=ControlText;Border=" +
				"None,Transparent,1;BackColor=Control;\" /><NamedStyle Name=\"AxisY2\" ParentName=\"Are" +
				"a\" StyleData=\"Rotation=Rotate90;AlignHorz=Far;AlignVert=Center;\" /><NamedStyle Na" +
				"me=\"Area.default\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;Alig" +
				"nVert=Top;\" /></StyleCollection><ChartGroupsCollection><ChartGroup Name=\"Group1\"" +
				" ChartType=\"Bar\" Bar=\"ClusterWidth=100\" Use3D=\"False\"><DataSerializer DefaultSet=" +
				"\"True\"><DataSeriesCollection><DataSeriesSerializer><LineStyle Color=\"Navy\" /><Sy" +
				"mbolStyle Color=\"Coral\" Shape=\"Box\" /><SeriesLabel>series 0</SeriesLabel><X>0;1;" +
				"2;3;4;5;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40" +
				"28234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852" +
				"886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4" +
				"028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385" +
				"2886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4" +
				"028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385" +
				"2886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4" +
				"028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385" +
				"2886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4" +
				"028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385" +
				"2886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4" +
				"028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385" +
				"2886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4" +
				"028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385" +
				"2886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4" +
				"028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385" +
				"2886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4" +
				"028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385" +
				"2886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4" +
				"028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385" +
				"2886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4" +
				"028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385" +
				"2886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4" +
				"028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385" +
				"2886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4" +
				"028234663852886E+38;3.4028234663852886E+38</X><Y>0;0;0;0;0;0;3.4028234663852886E" +
				"+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823" +
				"4663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+" +
				"38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234" +
				"663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+3" +
				"8;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282346" +
				"63852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38" +
				";3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466" +
				"3852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;" +
				"3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282346638" +
				"52886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4" +
				"028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852" +
				"886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40" +
				"28234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282346638528" +
				"86E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028" +
				"234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282346638528" +
				"86E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282" +
				"34663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385288" +
				"6E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823" +
				"4663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+3" +
				"8;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282346" +
				"63852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38" +
				";3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466" +
				"3852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;" +
				"3.4028234663852886E+38;3.4028234663852886E+38</Y><DataTypes>Single;Single;Double" +
				";Double;Double</DataTypes><DataFields>;;;;</DataFields><FillStyle /><Histogram /><" +
				"/DataSeriesSerializer></DataSeriesCollection></DataSerializer><Histogram><NormalDi" +
				"splay><FillStyle Color1=\"Transparent\" /></NormalDisplay></Histogram></ChartGroup>" +
				"<ChartGroup Name=\"Group2\"><DataSerializer Hole=\"-1\"><DataSeriesCollection><DataSe" +
				"riesSerializer><LineStyle Color=\"Red\" /><SymbolStyle Color=\"DarkBlue\" Shape=\"None" +
				"\" /><SeriesLabel>series 1</SeriesLabel><X>3.4028234663852886E+38;3.402823466385288" +
				"6E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282" +
				"34663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385288" +
				"6E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282" +
				"34663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385288" +
				"6E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282" +
				"34663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385288" +
				"6E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282" +
				"34663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385288" +
				"6E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282" +
				"34663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385288" +
				"6E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282" +
				"34663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385288" +
				"6E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282" +
				"34663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385288" +
				"6E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282" +
				"34663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385288" +
				"6E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282" +
				"34663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385288" +
				"6E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282" +
				"34663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385288" +
				"6E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282" +
				"34663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385288" +
				"6E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282" +
				"34663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385288" +
				"6E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282" +
				"34663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385288" +
				"6E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282" +
				"34663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385288" +
				"6E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282" +
				"34663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385288" +
				"6E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40282" +
				"34663852886E+38</X><Y>3.4028234663852886E+38;3.4028234663852886E+38;3.402823466385" +
				"2886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40" +
				"28234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852" +
				"886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40" +
				"28234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852" +
				"886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40" +
				"28234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852" +
				"886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40" +
				"28234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852" +
				"886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40" +
				"28234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852" +
				"886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40" +
				"28234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852" +
				"886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40" +
				"28234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852" +
				"886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40" +
				"28234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852" +
				"886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40" +
				"28234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852" +
				"886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40" +
				"28234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852" +
				"886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40" +
				"28234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852" +
				"886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40" +
				"28234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852" +
				"886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40" +
				"28234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852" +
				"886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40" +
				"28234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852" +
				"886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.4028234663852886E+38;3.40" +
				"28234663852886E+38</Y><DataTypes>Double;Double;Double;Double;Double</DataTypes><D" +
				"ataFields>;;;;</DataFields><FillStyle /><Histogram /></DataSeriesSerializer></Data" +
				"SeriesCollection></DataSerializer><Histogram><NormalDisplay><FillStyle Color1=\"Tra" +
				"nsparent\" /></NormalDisplay></Histogram></ChartGroup></ChartGroupsCollection><Head" +
				"er Compass=\"North\" Visible=\"False\"><Text>Header text</Text></Header><Footer Compa" +
				"ss=\"South\" Visible=\"False\"><Text>Footer text</Text></Footer><Legend Compass=\"Eas" +
				"t\" Visible=\"False\" /><ChartArea><Margin Top=\"0\" Left=\"0\" Bottom=\"0\" Right=\"0\" /" +
				"></ChartArea><Axes><Axis Max=\"114\" Min=\"0\" UnitMajor=\"7\" UnitMinor=\"0\" AutoMajo" +
				"r=\"False\" AutoMinor=\"False\" AutoMax=\"False\" AutoMin=\"False\" TickMajor=\"None\" Ti" +
				"ckMinor=\"None\" AnnoMethod=\"ValueLabels\" Compass=\"South\"><Text>Frequency (MHz)</T" +
				"ext><GridMajor /><GridMinor /></Axis><Axis Max=\"100\" Min=\"0\" UnitMajor=\"10\" Unit" +
				"Minor=\"5\" AutoMajor=\"False\" AutoMinor=\"False\" AutoMax=\"False\" AutoMin=\"False\" T" +
				"ickMinor=\"None\" Compass=\"West\" _Origin=\"0\" _AutoOrigin=\"False\"><GridMajor Visibl" +
				"e=\"True\" Spacing=\"10\"><Pattern>Solid</Pattern></GridMajor><GridMinor Spacing=\"5" +
				"\" /></Axis><Axis Max=\"100\" Min=\"0\" UnitMajor=\"10\" UnitMinor=\"5\" AutoMajor=\"Fal" +
				"se\" AutoMinor=\"False\" AutoMax=\"False\" AutoMin=\"False\" TickMinor=\"None\" Compass=" +
				"\"East\" Visible=\"False\"><GridMajor /><GridMinor /></Axis></Axes></Chart2DPropBag>";
			this.c1Chart1.Size = new System.Drawing.Size(983, 440);
			this.c1Chart1.TabIndex = 8;
			this.c1Chart1.UseDoubleBuffer = true;
			// 
			// pan_Zone15
			// 
			this.pan_Zone15.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pan_Zone15.BackColor = System.Drawing.Color.LawnGreen;
			this.pan_Zone15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Zone15.Controls.Add(this.lab_ZoneAvg15);
			this.pan_Zone15.Location = new System.Drawing.Point(884, 472);
			this.pan_Zone15.Name = "pan_Zone15";
			this.pan_Zone15.Size = new System.Drawing.Size(55, 24);
			this.pan_Zone15.TabIndex = 31;
			// 
			// lab_ZoneAvg15
			// 
			this.lab_ZoneAvg15.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_ZoneAvg15.Location = new System.Drawing.Point(0, 0);
			this.lab_ZoneAvg15.Name = "lab_ZoneAvg15";
			this.lab_ZoneAvg15.Size = new System.Drawing.Size(53, 22);
			this.lab_ZoneAvg15.TabIndex = 1;
			this.lab_ZoneAvg15.Text = "0";
			this.lab_ZoneAvg15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Zone14
			// 
			this.pan_Zone14.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pan_Zone14.BackColor = System.Drawing.Color.LawnGreen;
			this.pan_Zone14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Zone14.Controls.Add(this.lab_ZoneAvg14);
			this.pan_Zone14.Location = new System.Drawing.Point(832, 472);
			this.pan_Zone14.Name = "pan_Zone14";
			this.pan_Zone14.Size = new System.Drawing.Size(55, 24);
			this.pan_Zone14.TabIndex = 30;
			// 
			// lab_ZoneAvg14
			// 
			this.lab_ZoneAvg14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_ZoneAvg14.Location = new System.Drawing.Point(0, 0);
			this.lab_ZoneAvg14.Name = "lab_ZoneAvg14";
			this.lab_ZoneAvg14.Size = new System.Drawing.Size(53, 22);
			this.lab_ZoneAvg14.TabIndex = 1;
			this.lab_ZoneAvg14.Text = "0";
			this.lab_ZoneAvg14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Zone13
			// 
			this.pan_Zone13.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pan_Zone13.BackColor = System.Drawing.Color.LawnGreen;
			this.pan_Zone13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Zone13.Controls.Add(this.lab_ZoneAvg13);
			this.pan_Zone13.Location = new System.Drawing.Point(778, 472);
			this.pan_Zone13.Name = "pan_Zone13";
			this.pan_Zone13.Size = new System.Drawing.Size(55, 24);
			this.pan_Zone13.TabIndex = 29;
			// 
			// lab_ZoneAvg13
			// 
			this.lab_ZoneAvg13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_ZoneAvg13.Location = new System.Drawing.Point(0, 0);
			this.lab_ZoneAvg13.Name = "lab_ZoneAvg13";
			this.lab_ZoneAvg13.Size = new System.Drawing.Size(53, 22);
			this.lab_ZoneAvg13.TabIndex = 1;
			this.lab_ZoneAvg13.Text = "0";
			this.lab_ZoneAvg13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Zone12
			// 
			this.pan_Zone12.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pan_Zone12.BackColor = System.Drawing.Color.LawnGreen;
			this.pan_Zone12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Zone12.Controls.Add(this.lab_ZoneAvg12);
			this.pan_Zone12.Location = new System.Drawing.Point(724, 472);
			this.pan_Zone12.Name = "pan_Zone12";
			this.pan_Zone12.Size = new System.Drawing.Size(55, 24);
			this.pan_Zone12.TabIndex = 28;
			// 
			// lab_ZoneAvg12
			// 
			this.lab_ZoneAvg12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_ZoneAvg12.Location = new System.Drawing.Point(0, 0);
			this.lab_ZoneAvg12.Name = "lab_ZoneAvg12";
			this.lab_ZoneAvg12.Size = new System.Drawing.Size(53, 22);
			this.lab_ZoneAvg12.TabIndex = 1;
			this.lab_ZoneAvg12.Text = "0";
			this.lab_ZoneAvg12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Zone11
			// 
			this.pan_Zone11.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pan_Zone11.BackColor = System.Drawing.Color.LawnGreen;
			this.pan_Zone11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Zone11.Controls.Add(this.lab_ZoneAvg11);
			this.pan_Zone11.Controls.Add(this.label1);
			this.pan_Zone11.Location = new System.Drawing.Point(670, 472);
			this.pan_Zone11.Name = "pan_Zone11";
			this.pan_Zone11.Size = new System.Drawing.Size(55, 24);
			this.pan_Zone11.TabIndex = 27;
			// 
			// lab_ZoneAvg11
			// 
			this.lab_ZoneAvg11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_ZoneAvg11.Location = new System.Drawing.Point(0, 0);
			this.lab_ZoneAvg11.Name = "lab_ZoneAvg11";
			this.lab_ZoneAvg11.Size = new System.Drawing.Size(53, 22);
			this.lab_ZoneAvg11.TabIndex = 1;
			this.lab_ZoneAvg11.Text = "0";
			this.lab_ZoneAvg11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.label1.Location = new System.Drawing.Point(8, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "0";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Zone10
			// 
			this.pan_Zone10.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pan_Zone10.BackColor = System.Drawing.Color.LawnGreen;
			this.pan_Zone10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Zone10.Controls.Add(this.lab_ZoneAvg10);
			this.pan_Zone10.Location = new System.Drawing.Point(616, 472);
			this.pan_Zone10.Name = "pan_Zone10";
			this.pan_Zone10.Size = new System.Drawing.Size(55, 24);
			this.pan_Zone10.TabIndex = 26;
			// 
			// lab_ZoneAvg10
			// 
			this.lab_ZoneAvg10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_ZoneAvg10.Location = new System.Drawing.Point(0, 0);
			this.lab_ZoneAvg10.Name = "lab_ZoneAvg10";
			this.lab_ZoneAvg10.Size = new System.Drawing.Size(53, 22);
			this.lab_ZoneAvg10.TabIndex = 1;
			this.lab_ZoneAvg10.Text = "0";
			this.lab_ZoneAvg10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Zone9
			// 
			this.pan_Zone9.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pan_Zone9.BackColor = System.Drawing.Color.LawnGreen;
			this.pan_Zone9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Zone9.Controls.Add(this.lab_ZoneAvg9);
			this.pan_Zone9.Location = new System.Drawing.Point(562, 472);
			this.pan_Zone9.Name = "pan_Zone9";
			this.pan_Zone9.Size = new System.Drawing.Size(55, 24);
			this.pan_Zone9.TabIndex = 25;
			// 
			// lab_ZoneAvg9
			// 
			this.lab_ZoneAvg9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_ZoneAvg9.Location = new System.Drawing.Point(0, 0);
			this.lab_ZoneAvg9.Name = "lab_ZoneAvg9";
			this.lab_ZoneAvg9.Size = new System.Drawing.Size(53, 22);
			this.lab_ZoneAvg9.TabIndex = 1;
			this.lab_ZoneAvg9.Text = "0";
			this.lab_ZoneAvg9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Zone8
			// 
			this.pan_Zone8.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pan_Zone8.BackColor = System.Drawing.Color.LawnGreen;
			this.pan_Zone8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Zone8.Controls.Add(this.lab_ZoneAvg8);
			this.pan_Zone8.Location = new System.Drawing.Point(508, 472);
			this.pan_Zone8.Name = "pan_Zone8";
			this.pan_Zone8.Size = new System.Drawing.Size(55, 24);
			this.pan_Zone8.TabIndex = 24;
			// 
			// lab_ZoneAvg8
			// 
			this.lab_ZoneAvg8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_ZoneAvg8.Location = new System.Drawing.Point(0, 0);
			this.lab_ZoneAvg8.Name = "lab_ZoneAvg8";
			this.lab_ZoneAvg8.Size = new System.Drawing.Size(53, 22);
			this.lab_ZoneAvg8.TabIndex = 1;
			this.lab_ZoneAvg8.Text = "0";
			this.lab_ZoneAvg8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Zone7
			// 
			this.pan_Zone7.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pan_Zone7.BackColor = System.Drawing.Color.LawnGreen;
			this.pan_Zone7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Zone7.Controls.Add(this.lab_ZoneAvg7);
			this.pan_Zone7.Location = new System.Drawing.Point(454, 472);
			this.pan_Zone7.Name = "pan_Zone7";
			this.pan_Zone7.Size = new System.Drawing.Size(55, 24);
			this.pan_Zone7.TabIndex = 23;
			// 
			// lab_ZoneAvg7
			// 
			this.lab_ZoneAvg7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_ZoneAvg7.Location = new System.Drawing.Point(0, 0);
			this.lab_ZoneAvg7.Name = "lab_ZoneAvg7";
			this.lab_ZoneAvg7.Size = new System.Drawing.Size(53, 22);
			this.lab_ZoneAvg7.TabIndex = 1;
			this.lab_ZoneAvg7.Text = "0";
			this.lab_ZoneAvg7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Zone6
			// 
			this.pan_Zone6.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pan_Zone6.BackColor = System.Drawing.Color.LawnGreen;
			this.pan_Zone6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Zone6.Controls.Add(this.lab_ZoneAvg6);
			this.pan_Zone6.Location = new System.Drawing.Point(400, 472);
			this.pan_Zone6.Name = "pan_Zone6";
			this.pan_Zone6.Size = new System.Drawing.Size(55, 24);
			this.pan_Zone6.TabIndex = 22;
			// 
			// lab_ZoneAvg6
			// 
			this.lab_ZoneAvg6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_ZoneAvg6.Location = new System.Drawing.Point(0, 0);
			this.lab_ZoneAvg6.Name = "lab_ZoneAvg6";
			this.lab_ZoneAvg6.Size = new System.Drawing.Size(53, 22);
			this.lab_ZoneAvg6.TabIndex = 1;
			this.lab_ZoneAvg6.Text = "0";
			this.lab_ZoneAvg6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Zone5
			// 
			this.pan_Zone5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pan_Zone5.BackColor = System.Drawing.Color.LawnGreen;
			this.pan_Zone5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Zone5.Controls.Add(this.lab_ZoneAvg5);
			this.pan_Zone5.Location = new System.Drawing.Point(346, 472);
			this.pan_Zone5.Name = "pan_Zone5";
			this.pan_Zone5.Size = new System.Drawing.Size(55, 24);
			this.pan_Zone5.TabIndex = 21;
			// 
			// lab_ZoneAvg5
			// 
			this.lab_ZoneAvg5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_ZoneAvg5.Location = new System.Drawing.Point(0, 0);
			this.lab_ZoneAvg5.Name = "lab_ZoneAvg5";
			this.lab_ZoneAvg5.Size = new System.Drawing.Size(53, 22);
			this.lab_ZoneAvg5.TabIndex = 1;
			this.lab_ZoneAvg5.Text = "0";
			this.lab_ZoneAvg5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Zone4
			// 
			this.pan_Zone4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pan_Zone4.BackColor = System.Drawing.Color.LawnGreen;
			this.pan_Zone4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Zone4.Controls.Add(this.lab_ZoneAvg4);
			this.pan_Zone4.Location = new System.Drawing.Point(292, 472);
			this.pan_Zone4.Name = "pan_Zone4";
			this.pan_Zone4.Size = new System.Drawing.Size(55, 24);
			this.pan_Zone4.TabIndex = 20;
			// 
			// lab_ZoneAvg4
			// 
			this.lab_ZoneAvg4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_ZoneAvg4.Location = new System.Drawing.Point(0, 0);
			this.lab_ZoneAvg4.Name = "lab_ZoneAvg4";
			this.lab_ZoneAvg4.Size = new System.Drawing.Size(53, 22);
			this.lab_ZoneAvg4.TabIndex = 1;
			this.lab_ZoneAvg4.Text = "0";
			this.lab_ZoneAvg4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Zone3
			// 
			this.pan_Zone3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pan_Zone3.BackColor = System.Drawing.Color.LawnGreen;
			this.pan_Zone3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Zone3.Controls.Add(this.lab_ZoneAvg3);
			this.pan_Zone3.Location = new System.Drawing.Point(238, 472);
			this.pan_Zone3.Name = "pan_Zone3";
			this.pan_Zone3.Size = new System.Drawing.Size(55, 24);
			this.pan_Zone3.TabIndex = 19;
			// 
			// lab_ZoneAvg3
			// 
			this.lab_ZoneAvg3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_ZoneAvg3.Location = new System.Drawing.Point(0, 0);
			this.lab_ZoneAvg3.Name = "lab_ZoneAvg3";
			this.lab_ZoneAvg3.Size = new System.Drawing.Size(53, 22);
			this.lab_ZoneAvg3.TabIndex = 1;
			this.lab_ZoneAvg3.Text = "0";
			this.lab_ZoneAvg3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Zone2
			// 
			this.pan_Zone2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pan_Zone2.BackColor = System.Drawing.Color.LawnGreen;
			this.pan_Zone2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Zone2.Controls.Add(this.lab_ZoneAvg2);
			this.pan_Zone2.Location = new System.Drawing.Point(184, 472);
			this.pan_Zone2.Name = "pan_Zone2";
			this.pan_Zone2.Size = new System.Drawing.Size(55, 24);
			this.pan_Zone2.TabIndex = 18;
			// 
			// lab_ZoneAvg2
			// 
			this.lab_ZoneAvg2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_ZoneAvg2.Location = new System.Drawing.Point(0, 0);
			this.lab_ZoneAvg2.Name = "lab_ZoneAvg2";
			this.lab_ZoneAvg2.Size = new System.Drawing.Size(53, 22);
			this.lab_ZoneAvg2.TabIndex = 1;
			this.lab_ZoneAvg2.Text = "0";
			this.lab_ZoneAvg2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Zone1
			// 
			this.pan_Zone1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pan_Zone1.BackColor = System.Drawing.Color.LawnGreen;
			this.pan_Zone1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Zone1.Controls.Add(this.lab_ZoneAvg1);
			this.pan_Zone1.Location = new System.Drawing.Point(118, 472);
			this.pan_Zone1.Name = "pan_Zone1";
			this.pan_Zone1.Size = new System.Drawing.Size(55, 24);
			this.pan_Zone1.TabIndex = 17;
			// 
			// lab_ZoneAvg1
			// 
			this.lab_ZoneAvg1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_ZoneAvg1.Location = new System.Drawing.Point(0, 0);
			this.lab_ZoneAvg1.Name = "lab_ZoneAvg1";
			this.lab_ZoneAvg1.Size = new System.Drawing.Size(53, 22);
			this.lab_ZoneAvg1.TabIndex = 1;
			this.lab_ZoneAvg1.Text = "0";
			this.lab_ZoneAvg1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Zone0
			// 
			this.pan_Zone0.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pan_Zone0.BackColor = System.Drawing.Color.LawnGreen;
			this.pan_Zone0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Zone0.Controls.Add(this.lab_ZoneAvg0);
			this.pan_Zone0.Location = new System.Drawing.Point(64, 472);
			this.pan_Zone0.Name = "pan_Zone0";
			this.pan_Zone0.Size = new System.Drawing.Size(55, 24);
			this.pan_Zone0.TabIndex = 16;
			// 
			// lab_ZoneAvg0
			// 
			this.lab_ZoneAvg0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_ZoneAvg0.Location = new System.Drawing.Point(0, 0);
			this.lab_ZoneAvg0.Name = "lab_ZoneAvg0";
			this.lab_ZoneAvg0.Size = new System.Drawing.Size(53, 22);
			this.lab_ZoneAvg0.TabIndex = 0;
			this.lab_ZoneAvg0.Text = "0";
			this.lab_ZoneAvg0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// chk_DisplayMax
			// 
			this.chk_DisplayMax.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.chk_DisplayMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chk_DisplayMax.Location = new System.Drawing.Point(64, 520);
			this.chk_DisplayMax.Name = "chk_DisplayMax";
			this.chk_DisplayMax.Size = new System.Drawing.Size(120, 16);
			this.chk_DisplayMax.TabIndex = 32;
			this.chk_DisplayMax.Text = "Display Maximums";
			this.chk_DisplayMax.CheckedChanged += new System.EventHandler(this.chk_DisplayMax_CheckedChanged);
			// 
			// m_AveragesTimer
			// 
			this.m_AveragesTimer.Interval = 1000;
			this.m_AveragesTimer.Tick += new System.EventHandler(this.m_AveragesTimer_Tick);
			// 
			// pan_TotalAvg
			// 
			this.pan_TotalAvg.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pan_TotalAvg.BackColor = System.Drawing.Color.LawnGreen;
			this.pan_TotalAvg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_TotalAvg.Controls.Add(this.lab_TotalAvg);
			this.pan_TotalAvg.Location = new System.Drawing.Point(944, 472);
			this.pan_TotalAvg.Name = "pan_TotalAvg";
			this.pan_TotalAvg.Size = new System.Drawing.Size(24, 24);
			this.pan_TotalAvg.TabIndex = 34;
			// 
			// lab_TotalAvg
			// 
			this.lab_TotalAvg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_TotalAvg.Location = new System.Drawing.Point(0, 0);
			this.lab_TotalAvg.Name = "lab_TotalAvg";
			this.lab_TotalAvg.Size = new System.Drawing.Size(22, 22);
			this.lab_TotalAvg.TabIndex = 1;
			this.lab_TotalAvg.Text = "0";
			this.lab_TotalAvg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Avg
			// 
			this.lab_Avg.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lab_Avg.Location = new System.Drawing.Point(944, 456);
			this.lab_Avg.Name = "lab_Avg";
			this.lab_Avg.Size = new System.Drawing.Size(24, 16);
			this.lab_Avg.TabIndex = 35;
			this.lab_Avg.Text = "Avg";
			this.lab_Avg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_ZoneNum0
			// 
			this.lab_ZoneNum0.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lab_ZoneNum0.Location = new System.Drawing.Point(71, 456);
			this.lab_ZoneNum0.Name = "lab_ZoneNum0";
			this.lab_ZoneNum0.Size = new System.Drawing.Size(48, 16);
			this.lab_ZoneNum0.TabIndex = 36;
			this.lab_ZoneNum0.Text = "0";
			this.lab_ZoneNum0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_ZoneNum1
			// 
			this.lab_ZoneNum1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lab_ZoneNum1.Location = new System.Drawing.Point(143, 456);
			this.lab_ZoneNum1.Name = "lab_ZoneNum1";
			this.lab_ZoneNum1.Size = new System.Drawing.Size(24, 16);
			this.lab_ZoneNum1.TabIndex = 37;
			this.lab_ZoneNum1.Text = "1";
			this.lab_ZoneNum1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_ZoneNum2
			// 
			this.lab_ZoneNum2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lab_ZoneNum2.Location = new System.Drawing.Point(199, 456);
			this.lab_ZoneNum2.Name = "lab_ZoneNum2";
			this.lab_ZoneNum2.Size = new System.Drawing.Size(24, 16);
			this.lab_ZoneNum2.TabIndex = 38;
			this.lab_ZoneNum2.Text = "2";
			this.lab_ZoneNum2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_ZoneNum3
			// 
			this.lab_ZoneNum3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lab_ZoneNum3.Location = new System.Drawing.Point(255, 456);
			this.lab_ZoneNum3.Name = "lab_ZoneNum3";
			this.lab_ZoneNum3.Size = new System.Drawing.Size(24, 16);
			this.lab_ZoneNum3.TabIndex = 39;
			this.lab_ZoneNum3.Text = "3";
			this.lab_ZoneNum3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_ZoneNum4
			// 
			this.lab_ZoneNum4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lab_ZoneNum4.Location = new System.Drawing.Point(311, 456);
			this.lab_ZoneNum4.Name = "lab_ZoneNum4";
			this.lab_ZoneNum4.Size = new System.Drawing.Size(24, 16);
			this.lab_ZoneNum4.TabIndex = 40;
			this.lab_ZoneNum4.Text = "4";
			this.lab_ZoneNum4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_ZoneNum5
			// 
			this.lab_ZoneNum5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lab_ZoneNum5.Location = new System.Drawing.Point(367, 456);
			this.lab_ZoneNum5.Name = "lab_ZoneNum5";
			this.lab_ZoneNum5.Size = new System.Drawing.Size(24, 16);
			this.lab_ZoneNum5.TabIndex = 41;
			this.lab_ZoneNum5.Text = "5";
			this.lab_ZoneNum5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_ZoneNum6
			// 
			this.lab_ZoneNum6.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lab_ZoneNum6.Location = new System.Drawing.Point(423, 456);
			this.lab_ZoneNum6.Name = "lab_ZoneNum6";
			this.lab_ZoneNum6.Size = new System.Drawing.Size(24, 16);
			this.lab_ZoneNum6.TabIndex = 42;
			this.lab_ZoneNum6.Text = "6";
			this.lab_ZoneNum6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_ZoneNum7
			// 
			this.lab_ZoneNum7.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lab_ZoneNum7.Location = new System.Drawing.Point(471, 456);
			this.lab_ZoneNum7.Name = "lab_ZoneNum7";
			this.lab_ZoneNum7.Size = new System.Drawing.Size(24, 16);
			this.lab_ZoneNum7.TabIndex = 43;
			this.lab_ZoneNum7.Text = "7";
			this.lab_ZoneNum7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_ZoneNum8
			// 
			this.lab_ZoneNum8.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lab_ZoneNum8.Location = new System.Drawing.Point(527, 456);
			this.lab_ZoneNum8.Name = "lab_ZoneNum8";
			this.lab_ZoneNum8.Size = new System.Drawing.Size(24, 16);
			this.lab_ZoneNum8.TabIndex = 44;
			this.lab_ZoneNum8.Text = "8";
			this.lab_ZoneNum8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_ZoneNum9
			// 
			this.lab_ZoneNum9.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lab_ZoneNum9.Location = new System.Drawing.Point(583, 456);
			this.lab_ZoneNum9.Name = "lab_ZoneNum9";
			this.lab_ZoneNum9.Size = new System.Drawing.Size(24, 16);
			this.lab_ZoneNum9.TabIndex = 45;
			this.lab_ZoneNum9.Text = "9";
			this.lab_ZoneNum9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_ZoneNum10
			// 
			this.lab_ZoneNum10.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lab_ZoneNum10.Location = new System.Drawing.Point(639, 456);
			this.lab_ZoneNum10.Name = "lab_ZoneNum10";
			this.lab_ZoneNum10.Size = new System.Drawing.Size(24, 16);
			this.lab_ZoneNum10.TabIndex = 46;
			this.lab_ZoneNum10.Text = "10";
			this.lab_ZoneNum10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_ZoneNum11
			// 
			this.lab_ZoneNum11.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lab_ZoneNum11.Location = new System.Drawing.Point(695, 456);
			this.lab_ZoneNum11.Name = "lab_ZoneNum11";
			this.lab_ZoneNum11.Size = new System.Drawing.Size(24, 16);
			this.lab_ZoneNum11.TabIndex = 47;
			this.lab_ZoneNum11.Text = "11";
			this.lab_ZoneNum11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_ZoneNum12
			// 
			this.lab_ZoneNum12.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lab_ZoneNum12.Location = new System.Drawing.Point(743, 456);
			this.lab_ZoneNum12.Name = "lab_ZoneNum12";
			this.lab_ZoneNum12.Size = new System.Drawing.Size(24, 16);
			this.lab_ZoneNum12.TabIndex = 48;
			this.lab_ZoneNum12.Text = "12";
			this.lab_ZoneNum12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_ZoneNum13
			// 
			this.lab_ZoneNum13.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lab_ZoneNum13.Location = new System.Drawing.Point(791, 456);
			this.lab_ZoneNum13.Name = "lab_ZoneNum13";
			this.lab_ZoneNum13.Size = new System.Drawing.Size(24, 16);
			this.lab_ZoneNum13.TabIndex = 49;
			this.lab_ZoneNum13.Text = "13";
			this.lab_ZoneNum13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_ZoneNum14
			// 
			this.lab_ZoneNum14.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lab_ZoneNum14.Location = new System.Drawing.Point(847, 456);
			this.lab_ZoneNum14.Name = "lab_ZoneNum14";
			this.lab_ZoneNum14.Size = new System.Drawing.Size(24, 16);
			this.lab_ZoneNum14.TabIndex = 50;
			this.lab_ZoneNum14.Text = "14";
			this.lab_ZoneNum14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_ZoneNum15
			// 
			this.lab_ZoneNum15.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lab_ZoneNum15.Location = new System.Drawing.Point(903, 456);
			this.lab_ZoneNum15.Name = "lab_ZoneNum15";
			this.lab_ZoneNum15.Size = new System.Drawing.Size(24, 16);
			this.lab_ZoneNum15.TabIndex = 51;
			this.lab_ZoneNum15.Text = "15";
			this.lab_ZoneNum15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.AlwaysShowFullMenus = true;
			appearance1.ForeColorDisabled = System.Drawing.Color.Gray;
			this.ultraToolbarsManager1.Appearance = appearance1;
			this.ultraToolbarsManager1.DesignerFlags = 1;
			appearance2.BackColor = System.Drawing.Color.Gainsboro;
			appearance2.BackColor2 = System.Drawing.Color.Silver;
			appearance2.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.ultraToolbarsManager1.DockAreaAppearance = appearance2;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(20, 20);
			this.ultraToolbarsManager1.LockToolbars = true;
			appearance3.BackColor = System.Drawing.Color.Gainsboro;
			this.ultraToolbarsManager1.MenuSettings.Appearance = appearance3;
			this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
			this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2000;
			this.ultraToolbarsManager1.SupportThemes = false;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.FloatingLocation = new System.Drawing.Point(468, 297);
			ultraToolbar1.FloatingSize = new System.Drawing.Size(170, 24);
			ultraToolbar1.IsMainMenuBar = true;
			appearance4.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			ultraToolbar1.Settings.Appearance = appearance4;
			ultraToolbar1.Text = "menu";
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2});
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 1;
			appearance5.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			ultraToolbar2.Settings.Appearance = appearance5;
			ultraToolbar2.Text = "toolbar";
			buttonTool2.InstanceProps.IsFirstInGroup = true;
			ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            stateButtonTool1,
            buttonTool2,
            buttonTool3});
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
			buttonTool4.SharedPropsInternal.Caption = "Generate Report... ";
			buttonTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool4.SharedPropsInternal.Enabled = false;
			buttonTool4.SharedPropsInternal.MergeOrder = 1;
			buttonTool5.SharedPropsInternal.Caption = "Connect";
			buttonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool6.SharedPropsInternal.Caption = "Close Spectrum Analyzer ";
			buttonTool6.SharedPropsInternal.MergeOrder = 2;
			buttonTool7.SharedPropsInternal.Caption = "Options... ";
			buttonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool7.SharedPropsInternal.MergeOrder = 1;
			popupMenuTool3.SharedPropsInternal.Caption = "File ";
			buttonTool10.InstanceProps.IsFirstInGroup = true;
			popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool9,
            buttonTool10});
			popupMenuTool4.SharedPropsInternal.Caption = "Tools ";
			popupMenuTool4.SharedPropsInternal.MergeOrder = 1;
			buttonTool11.InstanceProps.IsFirstInGroup = true;
			popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool2,
            buttonTool11});
			stateButtonTool3.SharedPropsInternal.Caption = "Pause ";
			stateButtonTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			stateButtonTool3.SharedPropsInternal.Enabled = false;
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            popupMenuTool3,
            popupMenuTool4,
            stateButtonTool3});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// frm_Chart_Fill_Panel
			// 
			this.frm_Chart_Fill_Panel.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.frm_Chart_Fill_Panel.Controls.Add(this.lab_ZoneNum15);
			this.frm_Chart_Fill_Panel.Controls.Add(this.lab_ZoneNum14);
			this.frm_Chart_Fill_Panel.Controls.Add(this.lab_ZoneNum13);
			this.frm_Chart_Fill_Panel.Controls.Add(this.lab_ZoneNum12);
			this.frm_Chart_Fill_Panel.Controls.Add(this.lab_ZoneNum11);
			this.frm_Chart_Fill_Panel.Controls.Add(this.lab_ZoneNum10);
			this.frm_Chart_Fill_Panel.Controls.Add(this.lab_ZoneNum9);
			this.frm_Chart_Fill_Panel.Controls.Add(this.lab_ZoneNum8);
			this.frm_Chart_Fill_Panel.Controls.Add(this.lab_ZoneNum7);
			this.frm_Chart_Fill_Panel.Controls.Add(this.lab_ZoneNum6);
			this.frm_Chart_Fill_Panel.Controls.Add(this.lab_ZoneNum5);
			this.frm_Chart_Fill_Panel.Controls.Add(this.lab_ZoneNum4);
			this.frm_Chart_Fill_Panel.Controls.Add(this.lab_ZoneNum3);
			this.frm_Chart_Fill_Panel.Controls.Add(this.lab_ZoneNum2);
			this.frm_Chart_Fill_Panel.Controls.Add(this.lab_ZoneNum1);
			this.frm_Chart_Fill_Panel.Controls.Add(this.lab_ZoneNum0);
			this.frm_Chart_Fill_Panel.Controls.Add(this.lab_Avg);
			this.frm_Chart_Fill_Panel.Controls.Add(this.pan_TotalAvg);
			this.frm_Chart_Fill_Panel.Controls.Add(this.chk_DisplayMax);
			this.frm_Chart_Fill_Panel.Controls.Add(this.pan_Zone15);
			this.frm_Chart_Fill_Panel.Controls.Add(this.pan_Zone14);
			this.frm_Chart_Fill_Panel.Controls.Add(this.pan_Zone13);
			this.frm_Chart_Fill_Panel.Controls.Add(this.pan_Zone12);
			this.frm_Chart_Fill_Panel.Controls.Add(this.pan_Zone11);
			this.frm_Chart_Fill_Panel.Controls.Add(this.pan_Zone10);
			this.frm_Chart_Fill_Panel.Controls.Add(this.pan_Zone9);
			this.frm_Chart_Fill_Panel.Controls.Add(this.pan_Zone8);
			this.frm_Chart_Fill_Panel.Controls.Add(this.pan_Zone7);
			this.frm_Chart_Fill_Panel.Controls.Add(this.pan_Zone6);
			this.frm_Chart_Fill_Panel.Controls.Add(this.pan_Zone5);
			this.frm_Chart_Fill_Panel.Controls.Add(this.pan_Zone4);
			this.frm_Chart_Fill_Panel.Controls.Add(this.pan_Zone3);
			this.frm_Chart_Fill_Panel.Controls.Add(this.pan_Zone2);
			this.frm_Chart_Fill_Panel.Controls.Add(this.pan_Zone1);
			this.frm_Chart_Fill_Panel.Controls.Add(this.pan_Zone0);
			this.frm_Chart_Fill_Panel.Controls.Add(this.lab_ZoneAverages);
			this.frm_Chart_Fill_Panel.Controls.Add(this.c1Chart1);
			this.frm_Chart_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.frm_Chart_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.frm_Chart_Fill_Panel.Location = new System.Drawing.Point(0, 54);
			this.frm_Chart_Fill_Panel.Name = "frm_Chart_Fill_Panel";
			this.frm_Chart_Fill_Panel.Size = new System.Drawing.Size(998, 558);
			this.frm_Chart_Fill_Panel.TabIndex = 34;
			// 
			// _frm_Chart_Toolbars_Dock_Area_Left
			// 
			this._frm_Chart_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frm_Chart_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Gainsboro;
			this._frm_Chart_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._frm_Chart_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frm_Chart_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 54);
			this._frm_Chart_Toolbars_Dock_Area_Left.Name = "_frm_Chart_Toolbars_Dock_Area_Left";
			this._frm_Chart_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 582);
			this._frm_Chart_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _frm_Chart_Toolbars_Dock_Area_Right
			// 
			this._frm_Chart_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frm_Chart_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Gainsboro;
			this._frm_Chart_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._frm_Chart_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frm_Chart_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(998, 54);
			this._frm_Chart_Toolbars_Dock_Area_Right.Name = "_frm_Chart_Toolbars_Dock_Area_Right";
			this._frm_Chart_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 582);
			this._frm_Chart_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _frm_Chart_Toolbars_Dock_Area_Top
			// 
			this._frm_Chart_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frm_Chart_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Gainsboro;
			this._frm_Chart_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._frm_Chart_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frm_Chart_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._frm_Chart_Toolbars_Dock_Area_Top.Name = "_frm_Chart_Toolbars_Dock_Area_Top";
			this._frm_Chart_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(998, 54);
			this._frm_Chart_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _frm_Chart_Toolbars_Dock_Area_Bottom
			// 
			this._frm_Chart_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frm_Chart_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Gainsboro;
			this._frm_Chart_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._frm_Chart_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frm_Chart_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 636);
			this._frm_Chart_Toolbars_Dock_Area_Bottom.Name = "_frm_Chart_Toolbars_Dock_Area_Bottom";
			this._frm_Chart_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(998, 0);
			this._frm_Chart_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// pdfDoc
			// 
			this.pdfDoc.DocumentInfo.Author = "Norlavik";
			this.pdfDoc.DocumentInfo.Subject = "Spectrum Analysis";
			this.pdfDoc.ImageQuality = C1.C1Pdf.ImageQualityEnum.High;
			this.pdfDoc.Landscape = true;
			// 
			// panStatus
			// 
			this.panStatus.Controls.Add(this.statusGradientGroup);
			this.panStatus.Controls.Add(this.panel3);
			this.panStatus.Controls.Add(this.panel2);
			this.panStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panStatus.Location = new System.Drawing.Point(0, 612);
			this.panStatus.Name = "panStatus";
			this.panStatus.Size = new System.Drawing.Size(998, 24);
			this.panStatus.TabIndex = 39;
			// 
			// statusGradientGroup
			// 
			this.statusGradientGroup.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
			appearance6.BackColor = System.Drawing.Color.Gainsboro;
			appearance6.BackColor2 = System.Drawing.Color.Silver;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.statusGradientGroup.Appearance = appearance6;
			this.statusGradientGroup.Controls.Add(this.labStatus3);
			this.statusGradientGroup.Controls.Add(this.labStatus2);
			this.statusGradientGroup.Controls.Add(this.labStatus1);
			this.statusGradientGroup.Controls.Add(this.panStatusSplit2);
			this.statusGradientGroup.Controls.Add(this.panStatusSplit1);
			this.statusGradientGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.statusGradientGroup.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.statusGradientGroup.Location = new System.Drawing.Point(0, 2);
			this.statusGradientGroup.Name = "statusGradientGroup";
			this.statusGradientGroup.Size = new System.Drawing.Size(998, 22);
			this.statusGradientGroup.SupportThemes = false;
			this.statusGradientGroup.TabIndex = 2;
			this.statusGradientGroup.Resize += new System.EventHandler(this.statusGradientGroup_Resize);
			// 
			// labStatus3
			// 
			this.labStatus3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labStatus3.BackColor = System.Drawing.Color.Transparent;
			this.labStatus3.Location = new System.Drawing.Point(688, 3);
			this.labStatus3.Name = "labStatus3";
			this.labStatus3.Size = new System.Drawing.Size(296, 16);
			this.labStatus3.TabIndex = 6;
			this.labStatus3.Text = "System Time :";
			this.labStatus3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labStatus2
			// 
			this.labStatus2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labStatus2.BackColor = System.Drawing.Color.Transparent;
			this.labStatus2.Location = new System.Drawing.Point(344, 3);
			this.labStatus2.Name = "labStatus2";
			this.labStatus2.Size = new System.Drawing.Size(312, 16);
			this.labStatus2.TabIndex = 5;
			this.labStatus2.Text = "Packet Rate : 0.0";
			this.labStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labStatus1
			// 
			this.labStatus1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labStatus1.BackColor = System.Drawing.Color.Transparent;
			this.labStatus1.Location = new System.Drawing.Point(8, 4);
			this.labStatus1.Name = "labStatus1";
			this.labStatus1.Size = new System.Drawing.Size(304, 16);
			this.labStatus1.TabIndex = 4;
			this.labStatus1.Text = "Not Connected";
			this.labStatus1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panStatusSplit2
			// 
			this.panStatusSplit2.BackColor = System.Drawing.Color.DarkGray;
			this.panStatusSplit2.Location = new System.Drawing.Point(672, 0);
			this.panStatusSplit2.Name = "panStatusSplit2";
			this.panStatusSplit2.Size = new System.Drawing.Size(1, 20);
			this.panStatusSplit2.TabIndex = 2;
			// 
			// panStatusSplit1
			// 
			this.panStatusSplit1.BackColor = System.Drawing.Color.DarkGray;
			this.panStatusSplit1.Location = new System.Drawing.Point(328, 0);
			this.panStatusSplit1.Name = "panStatusSplit1";
			this.panStatusSplit1.Size = new System.Drawing.Size(1, 20);
			this.panStatusSplit1.TabIndex = 1;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.White;
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 1);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(998, 1);
			this.panel3.TabIndex = 1;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.DimGray;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(998, 1);
			this.panel2.TabIndex = 0;
			// 
			// timerSystem
			// 
			this.timerSystem.Enabled = true;
			this.timerSystem.Interval = 1000;
			this.timerSystem.Tick += new System.EventHandler(this.timerSystem_Tick);
			// 
			// frm_Chart
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(998, 636);
			this.ControlBox = false;
			this.Controls.Add(this.frm_Chart_Fill_Panel);
			this.Controls.Add(this.panStatus);
			this.Controls.Add(this._frm_Chart_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._frm_Chart_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._frm_Chart_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._frm_Chart_Toolbars_Dock_Area_Bottom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_Chart";
			this.ShowInTaskbar = false;
			this.Text = "Spectrum Analyzer";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.frm_Chart_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frm_Chart_Closing);
			this.Load += new System.EventHandler(this.frm_Chart_Load);
			((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).EndInit();
			this.pan_Zone15.ResumeLayout(false);
			this.pan_Zone14.ResumeLayout(false);
			this.pan_Zone13.ResumeLayout(false);
			this.pan_Zone12.ResumeLayout(false);
			this.pan_Zone11.ResumeLayout(false);
			this.pan_Zone10.ResumeLayout(false);
			this.pan_Zone9.ResumeLayout(false);
			this.pan_Zone8.ResumeLayout(false);
			this.pan_Zone7.ResumeLayout(false);
			this.pan_Zone6.ResumeLayout(false);
			this.pan_Zone5.ResumeLayout(false);
			this.pan_Zone4.ResumeLayout(false);
			this.pan_Zone3.ResumeLayout(false);
			this.pan_Zone2.ResumeLayout(false);
			this.pan_Zone1.ResumeLayout(false);
			this.pan_Zone0.ResumeLayout(false);
			this.pan_TotalAvg.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.frm_Chart_Fill_Panel.ResumeLayout(false);
			this.panStatus.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusGradientGroup)).EndInit();
			this.statusGradientGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frm_Chart_Load(object sender, System.EventArgs e)
		{
		}		

		/// <summary>
		/// Rebuilds both series and the X axis from m_RadioType and zeroes every point. It runs
		/// from the constructor, after each successful Connect and on Disconnect.
		/// </summary>
		private void InitializeChart()
		{
			// Group 0 holds the bars and group 1 the max line, both defined in the PropBag set in
			// InitializeComponent.
			m_series = this.c1Chart1.ChartGroups[0].ChartData.SeriesList[0];
			// Layout rule shared by both series: slot 0 is empty, channel x sits at slot x + 1,
			// slot N+2 holds the overall average, and N+4 slots cover all of them. OnRead and this
			// method must agree on it.
			m_series.PointData.Length = m_RadioType.NumberChannels + 4;

			m_seriesMax = this.c1Chart1.ChartGroups[1].ChartData.SeriesList[0];
			m_seriesMax.PointData.Length = m_RadioType.NumberChannels + 4;

			// The max group is only visible while Display Maximums is checked; OnRead writes max
			// values only in that case too.
			c1Chart1.ChartGroups[1].Visible = chk_DisplayMax.Checked;

			//X axis constants based on band
			C1.Win.C1Chart.Axis ax = c1Chart1.ChartArea.AxisX;
			// Origin and Min at 0 keep the empty slot 0 on screen, so channel 1 has space to its
			// left.
			ax.Origin = 0;
			ax.Min = 0;
			// One slot past the average bar so it is not drawn against the right edge, e.g. 64
			// channels give an axis from 0 to 67.
			ax.Max = m_RadioType.NumberChannels + 3;
			// One major unit per zone, so gridlines fall on zone boundaries.
			ax.UnitMajor = m_RadioType.ChannelsPerZone;
			ax.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.ValueLabels;
			// Cleared first so that repeated calls do not pile up old band labels.
			ax.ValueLabels.Clear();
			// Labels must hold at least three entries: start, middle and end of the band.
			ax.ValueLabels.Add(1, m_RadioType.Labels[0]);
			// Labels sit on the first channel, the middle one and the last, e.g. 64 channels label
			// x = 1, 33 and 64.
			ax.ValueLabels.Add(m_RadioType.NumberChannels / 2 + 1, m_RadioType.Labels[1]);
			ax.ValueLabels.Add(m_RadioType.NumberChannels, m_RadioType.Labels[2]);

			//Y axis styles
			C1.Win.C1Chart.PointStyle pointStyle = new C1.Win.C1Chart.PointStyle(0, m_RadioType.NumberChannels + 2);
			pointStyle.FillStyle.Color1 = Color.Yellow;
			// Cleared so that a call after the channel count changes leaves no style on an old
			// slot.
			c1Chart1.ChartGroups[0].ChartData.PointStylesList.Clear();
			c1Chart1.ChartGroups[0].ChartData.PointStylesList.Add(pointStyle);

			//clear Datapoints
			for (int i = 0; i < m_RadioType.NumberChannels + 4; i++)
			{
				// X is set to the slot index so every bar sits at its slot position even before
				// data arrives.
				m_series.PointData[i] = new PointF(i, 0);
				m_seriesMax.PointData[i] = new PointF(i, 0);
			}

			if (chk_DisplayMax.Checked)
			{
				for (int x = 0; x < m_RadioType.NumberChannels; x++)
				{
					m_seriesMax.PointData[x + 1] = new PointF(x + 1, 0);
				}
			}	
		}

		/// <summary>
		/// Runs only while connected, because Connect enables it and Disconnect stops it.
		/// </summary>
		private void m_timer_Tick(object sender, System.EventArgs e)
		{
			
			TimeSpan t = System.DateTime.Now.Subtract(m_startTime);
			// Measured time is used instead of the nominal interval, so a late tick still gives a
			// true rate.
			double seconds = t.TotalSeconds;

			// Rate over the time since the last tick, after which the count restarts, e.g. 45
			// packets in a 3 s interval shows 15.00.
			double packetRate = m_countEvents / seconds;

			labStatus2.Text = "Packet Rate : " + packetRate.ToString("0.00");

			m_countEvents = 0;
			m_startTime = System.DateTime.Now;
		}

		/// <summary>
		/// Dispose rather than Close, so the port is released even if the form closes while
		/// connected.
		/// </summary>
		private void frm_Chart_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{	
			// Releases the port whether or not a connection was made.
			if (m_PortManager != null)
				m_PortManager.Dispose();			
		}

		private void frm_Chart_Resize(object sender, System.EventArgs e)
		{
			// Integer width of each of the 16 zone boxes, e.g. a 998 px panel gives (998 - 120) /
			// 16 = 54.
			int zoneWidth = (this.frm_Chart_Fill_Panel.Width - 120) / 16;
			
			for (int x = 0; x < 16; x++)
			{
				m_panel[x].Left = 64 + zoneWidth * x;
				// The boxes sit 86 px above the panel bottom, with the zone numbers 20 px above
				// them.
				m_panel[x].Top = this.frm_Chart_Fill_Panel.Height - 86;
				// One pixel wider than the step so neighbouring borders overlap rather than
				// leaving a gap.
				m_panel[x].Width = zoneWidth + 1;

				m_ZoneNum[x].Left = 64 + zoneWidth * x;
				m_ZoneNum[x].Top = this.frm_Chart_Fill_Panel.Height - 86 - 20;
				m_ZoneNum[x].Width = zoneWidth + 1;			
			}

			// Average box starts 2 px past the last zone, e.g. 64 + 54 * 16 + 2 = 930, leaving 998
			// - 25 - 930 = 43 px wide.
			int totalLeft = 64 + zoneWidth * 16 + 2;
			pan_TotalAvg.Left = totalLeft;
			pan_TotalAvg.Top = this.frm_Chart_Fill_Panel.Height - 86;
			pan_TotalAvg.Width = this.frm_Chart_Fill_Panel.Width - 25 - totalLeft;

			lab_Avg.Left = totalLeft;
			lab_Avg.Top = this.frm_Chart_Fill_Panel.Height - 86 - 20;
			lab_Avg.Width = this.frm_Chart_Fill_Panel.Width - 25 - totalLeft;
		}

		/// <summary>
		/// Zero is below any positive NoiseTolerance, so every box starts green and reads "0".
		/// </summary>
		private void InitializeAverages()
		{
			for(int x = 0; x < 16; x++)
			{
				UpdatePanel(0f, m_panel[x], m_label[x]);				
			}
			// The overall box is reset with the 16 zone boxes so it matches them after a
			// disconnect.
			UpdatePanel(0f, pan_TotalAvg, lab_TotalAvg);
		}

		private void m_AveragesTimer_Tick(object sender, System.EventArgs e)
		{
			// The array must hold at least 17 entries, one overall value and 16 zone values.
			float[] avgs = m_DataManager.Averages;

			for(int x = 0; x < 16; x++)
			{
				// Averages holds the overall value at index 0 and the 16 zone values at 1..16, so
				// zone x reads index x + 1.
				UpdatePanel(avgs[x + 1], m_panel[x], m_label[x]);				
			}	
			UpdatePanel(avgs[0], pan_TotalAvg, lab_TotalAvg);						
		}

		/// <summary>
		/// Shared by the live boxes; GenerateReport repeats the same colour test for the PDF boxes.
		/// </summary>
		private void UpdatePanel(float avg, System.Windows.Forms.Panel pan, System.Windows.Forms.Label lab)
		{		
			// An average equal to the tolerance counts as red. The label is rounded after the
			// test, so with a tolerance of 60 a value of 59.6 stays green but reads "60".
			if(avg < m_Options.NoiseTolerance)
				pan.BackColor = Color.LawnGreen;
			else
				pan.BackColor = Color.Red;

			lab.Text = avg.ToString("0");
			// Refresh paints immediately rather than waiting for the next paint message.
			pan.Refresh();
		}

		private void chk_DisplayMax_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only visibility changes here; max bars fill in from the next good packet.
			this.c1Chart1.ChartGroups[1].Visible = chk_DisplayMax.Checked;
		}

		/// <summary>
		/// The dialog edits the shared options. NoiseTolerance is read on each averages tick, so it
		/// applies at once, while AverageUpdateRate and AverageOverTime are read only in Connect
		/// and apply from the next connection.
		/// </summary>
		private void SetOptions()
		{
			frm_Options of = new frm_Options(m_Options);
			of.ShowDialog(this.Parent);
		}

		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Keys are the tool keys registered in InitializeComponent; the menu and toolbar
			// copies of a tool share a key and land in the same case.
			switch (e.Tool.Key)
			{
				case "toolGenerateReport":
					this.GenerateReport();
					break;
				case "toolNewConnection":
					if (m_Connected)
					{
						Disconnect();
					}
					else
					{
						Connect();
					}
					break;
				case "toolFileClose":
					if (MsgBox.Show(this, "Are you sure you wish to close Spectrum Analyzer?", "Norlavik CommPro", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						this.Hide();
						// Closing raises frm_Chart_Closing, which disposes the port manager.
						this.Close();
					}
					break;
				case "toolOptions":
					this.SetOptions();
					break;
				case "toolPause":
					// Pause also gates the report: it is enabled only while paused, so the report
					// is built from data that is no longer changing.
					if (m_PortManager != null)
					{
						Infragistics.Win.UltraWinToolbars.StateButtonTool toggle = (Infragistics.Win.UltraWinToolbars.StateButtonTool)e.Tool;
						// Checked already holds the new state when ToolClick fires, so the port
						// pause follows the button.
						m_PortManager.Pause = toggle.Checked;
						this.ultraToolbarsManager1.Tools["toolGenerateReport"].SharedProps.Enabled = toggle.Checked;
					}
					break;
			}
		}

		/// <summary>
		/// Builds one landscape PDF page with a header, the chart image, 16 zone boxes, a summary
		/// and a noise rating. It then hands the document to the save-and-view utility.
		/// </summary>
		private void GenerateReport()
		{
			// One rectangle is reused for every text and box placement below; each block sets all
			// four fields before drawing.
			RectangleF textDraw = new RectangleF(0, 0, 100, 50);
			
			// Clears the previous report's content before the page is laid out again.
			pdfDoc.Clear();
			RectangleF page = this.pdfDoc.PageRectangle;

			// Margins are 5% of the page; the header box is 18 margins, 90% of the page. E.g. a
			// page 800 wide gives xoffset 40 and a header 720 wide.
			int xoffset = (int)(page.Width * 0.05);
			int yoffset = (int)(page.Height * 0.05);

			// The header box is 90% of the page in both directions, so the chart and text below
			// are drawn inside it.
			RectangleF header = new RectangleF(page.X + xoffset, page.Y + yoffset, xoffset * 18, yoffset * 18);

			System.Reflection.Assembly executingAssembly = 
				System.Reflection.Assembly.GetExecutingAssembly();
			Image logoImage = 
				Image.FromStream(executingAssembly.GetManifestResourceStream("SpectrumAnalyzer." + "Norlavik.png"));

			RectangleF rectangle = new RectangleF(header.X+1, header.Y+1, logoImage.Width, logoImage.Height);
			
			pdfDoc.DrawImage(logoImage, rectangle);

			Pen pen1 = new Pen(Brushes.Black, 1);

			// The first 224 px of the header are left for the logo; the title cells span the rest.
			float leftMargin = header.X + 224;
			float rightMargin = header.X + header.Width;
			// Midpoint of the title area, e.g. header X 40 and width 720 give 264 to 760 with the
			// centre at 512.
			float centerX = ((rightMargin - leftMargin) / 2) + leftMargin;
			float titleY = header.Y + 40;

			pdfDoc.DrawRectangle(pen1, header);
			pdfDoc.DrawLine(pen1, leftMargin, titleY, rightMargin, titleY);
			pdfDoc.DrawLine(pen1, header.X, header.Y + 62, rightMargin, header.Y + 62);			
			pdfDoc.DrawLine(pen1, leftMargin, header.Y, leftMargin, header.Y + 62);
			pdfDoc.DrawLine(pen1, centerX, titleY, centerX, header.Y + 62);
	
			StringFormat centeredFormat = new StringFormat();
			centeredFormat.Alignment = StringAlignment.Center;

			textDraw.X = leftMargin;
			textDraw.Y = header.Y;
			textDraw.Width = rightMargin - leftMargin;
			textDraw.Height = 200;

			Font titleFont = new Font("Arial", 29, FontStyle.Bold);
			pdfDoc.DrawString("Wireless Spectrum Analysis", titleFont
				, pen1.Brush, textDraw, centeredFormat);

			textDraw.X = leftMargin;
			textDraw.Y = titleY + 2;
			textDraw.Width = centerX - leftMargin;
			textDraw.Height = 200;
			titleFont = new Font("Arial", 14);
			pdfDoc.DrawString(DateTime.Now.ToString(), titleFont, pen1.Brush, textDraw, centeredFormat);

			textDraw.X = centerX;
			textDraw.Y = titleY + 2;
			textDraw.Width = rightMargin - centerX;
			textDraw.Height = 200;
			titleFont = new Font("Arial", 14);
			pdfDoc.DrawString("© Norlavik, Inc.", titleFont, pen1.Brush, textDraw, centeredFormat);


			// Chart image is 17 margins wide and half as high, e.g. 680 x 340 for xoffset 40.
			Size chartBitmapSize = new Size(xoffset * (18-1), (int)(xoffset * (18-1) / 2.0));
			// The chart is rendered at the requested size, independent of its on-screen size.
			Image chartBitmap = c1Chart1.GetImage(chartBitmapSize);

			// Placed 8 units below the header rows that end at header.Y + 62.
			RectangleF rect2 = new RectangleF(header.X + 10, header.Y + 70, chartBitmap.Width, chartBitmap.Height);
			
			pdfDoc.DrawImage(chartBitmap, rect2);

			// Zone boxes assume the plot area starts 8% in and ends 4% before the right edge, e.g.
			// 680 wide gives 54.4, 27.2 and boxes 37.4 wide. They must follow the chart margins.
			float zoneStart = (float)(rect2.Width * 0.08);
			float zoneEnd = (float)(rect2.Width * 0.04);
			float zoneWidth = (rect2.Width - zoneStart - zoneEnd) / 16.0f;

			titleFont = new Font("Arial", 10);

			Brush b;
			Pen avgPen = new Pen(Brushes.Black, 1);
			for (int x = 0; x < 16; x++)
			{				
				// Index x + 1 skips the overall value at 0, as in m_AveragesTimer_Tick, and the
				// colour test matches UpdatePanel.
				float avgData = m_DataManager.Averages[x + 1];
				
				//set zone color
				if(avgData < m_Options.NoiseTolerance)
					b = Brushes.LawnGreen;
				else
					b = Brushes.Red;
				
				// The boxes run along the bottom edge of the chart image, each 20 units high, with
				// text 4 units down.
				textDraw.X = rect2.X + zoneStart + x * zoneWidth;
				textDraw.Y = rect2.Bottom;
				textDraw.Width = zoneWidth;
				textDraw.Height = 20;
				pdfDoc.FillRectangle(b, textDraw);
				pdfDoc.DrawRectangle(avgPen, textDraw);
				textDraw.Y += 4;
				pdfDoc.DrawString(avgData.ToString("0"), titleFont, pen1.Brush, textDraw, centeredFormat);
			}

			titleFont = new Font("Arial", 10, FontStyle.Bold);
			// The same StringFormat is reused, so every text drawn below is left-aligned.
			centeredFormat.Alignment = StringAlignment.Near;

			textDraw.X = rect2.X + zoneStart;
			// Drawn 15 units above the image's bottom edge, so the heading overlaps the chart just
			// above the boxes.
			textDraw.Y = rect2.Y + chartBitmap.Height - 15;
			textDraw.Width = rect2.Width / 3;
			textDraw.Height = 600;
			pdfDoc.DrawString("Zone Averages", titleFont, pen1.Brush, textDraw, centeredFormat);

			float overallAverage = m_DataManager.Averages[0];
			// Starting from zero means a maximum is only reported if some channel read above zero.
			byte maxValue = 0;
			int maxChannel = 0;
			for(int x = 0; x < m_DataManager.MaxValues.Length; x++)
			{
				// Strict comparison keeps the lowest channel on ties; with all maxima zero the
				// report reads 0 on channel 0.
				if(m_DataManager.MaxValues[x] > maxValue)
				{
					maxValue = m_DataManager.MaxValues[x];
					// Zero-based index into MaxValues, while the chart draws that channel at x =
					// index + 1.
					maxChannel = x;
				}
			}
			textDraw.X = rect2.X + zoneStart;
			textDraw.Y = rect2.Y + chartBitmap.Height + 35;
			// The summary column is one sixth of the image width and the rating text starts at
			// 30%, so the two sit side by side.
			textDraw.Width = rect2.Width / 6;
			textDraw.Height = 600;
			StringBuilder text = new StringBuilder();
			text.Append("Band: " + this.m_RadioType.Description + "\n\n");
			text.Append("Average Noise: " + overallAverage.ToString("0") + "\n\n");
			text.Append("Maximum Noise: " + maxValue.ToString() + " on channel " + maxChannel.ToString());

			pdfDoc.DrawString(text.ToString(), titleFont, pen1.Brush, textDraw, centeredFormat);

			// The rating column runs from 30% to 95% of the image width.
			textDraw.X = rect2.X + rect2.Width * 0.3f;
			textDraw.Y = rect2.Y + chartBitmap.Height + 35;
			textDraw.Width = rect2.Width * 0.65f;
			textDraw.Height = 600;
			// Bands are below 50, then below 76, then the rest, so an average of 75.9 is reported
			// as MODERATE.
			if(overallAverage < 50)
			{
				pdfDoc.DrawString("Noise: LOW (<50)\n", titleFont, pen1.Brush, textDraw, centeredFormat);

				// Switches to regular weight for the explanatory paragraph under the bold rating
				// line.
				titleFont = new Font("Arial", 10);

				text = new StringBuilder();
				text.Append("\n");
				text.Append("The average observed noise level in the sampled environment is quite acceptable " +
					"for FHSS operation in this band.  No actions need to be taken above standard practices for " +
					"installing and operating Norlavik FHSS equipment in this environment. ");
				
				pdfDoc.DrawString(text.ToString(), titleFont, pen1.Brush, textDraw, centeredFormat);
			}
			else if(overallAverage < 76)
			{
				pdfDoc.DrawString("Noise: MODERATE (50-75)\n", titleFont, pen1.Brush, textDraw, centeredFormat);

				titleFont = new Font("Arial", 10);

				text = new StringBuilder();
				text.Append("\n");
				text.Append("The average observed noise level in the sampled environment is of a moderate level.  Likely no " +
					"special action needs to be taken, especially if the average is being raised by high noise in a small portion " +
					"of the band (on only a few channels).  For long range operation, or operation where remote units might have weak " +
					"signals (because of range, location, type of antenna, etc), consider using directional antennas.  For noise levels " +
					"in the upper end of this range, consider the use of a filter to improve the SNR for weak signals.");
				
				pdfDoc.DrawString(text.ToString(), titleFont, pen1.Brush, textDraw, centeredFormat);
			}
			else
			{
				pdfDoc.DrawString("Noise: HIGH (>75)\n", titleFont, pen1.Brush, textDraw, centeredFormat);

				titleFont = new Font("Arial", 10);

				text = new StringBuilder();
				text.Append("\n");
				text.Append("The average observed noise level in the sampled environment is high.  For close range operation, " +
					"no action likely needs to be taken.  High noise may cause the radios to re-try data, thus lowering throughput " +
					"and raising latency.  For longer range operation, consider using directional antennas to both limit the noise and " +
					"to focus the gain.  Consider the use of a filter to improve the SNR for weaker signals.  Consider relocating from the environment " +
					"where this spectrum was sampled to one where the RF noise is lower.");
				
				pdfDoc.DrawString(text.ToString(), titleFont, pen1.Brush, textDraw, centeredFormat);
			}
			
			// Every report uses this same file name.
			string docname = @"SpectrumAnalysis.pdf";
			Norlavik.Utilities.SaveAndViewReport(docname, pdfDoc);
		}

		private void statusGradientGroup_Resize(object sender, System.EventArgs e)
		{		
			// Status bar splits into thirds at 33% and 67%, with each label inset 8 px from the
			// dividers.
			panStatusSplit1.Left = (int)(statusGradientGroup.Width * 0.33);
			panStatusSplit2.Left = (int)(statusGradientGroup.Width * 0.67);

			labStatus1.Left = 8;
			// e.g. width 998 puts the dividers at 329 and 668, giving label widths 313, 331 and
			// 314.
			labStatus1.Width = panStatusSplit1.Left - 8 - labStatus1.Left;
			
			labStatus2.Left = panStatusSplit1.Left + 8;
			labStatus2.Width = panStatusSplit2.Left - 8 - labStatus2.Left;

			labStatus3.Left = panStatusSplit2.Left + 8;
			labStatus3.Width = this.statusGradientGroup.Width - 8 - labStatus3.Left;
		}

		private void timerSystem_Tick(object sender, System.EventArgs e)
		{
			// Independent of the connection; this timer is enabled in InitializeComponent.
			labStatus3.Text = "System Time: " + DateTime.Now.ToLongTimeString();
		}
		#endregion
	}
}
