// Stand-in for ComponentOne's C1.Win.C1Chart chart control: only the members the code calls.
// It reads its PropBag (chart groups and their chart type, series colour, thickness, label and
// data, the hole value, legend, axis min/max/unit/annotation and title), draws Bar groups as bars
// and XYPlot groups as lines, and GetImage renders the same drawing into a bitmap for reports.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace C1.Win.C1Chart
{
	public enum AnnotationMethodEnum { Values, ValueLabels }

	/// <summary>One coordinate (X or Y) of a series' points.</summary>
	public class ChartDataArray
	{
		internal double[] Values = new double[0];
		internal C1Chart Chart;

		public void Clear()
		{
			Values = new double[0];
			Changed();
		}

		/// <summary>Replaces the values with those of an array of numbers.</summary>
		public void CopyDataIn(object data)
		{
			Array array = (Array)data;
			Values = new double[array.Length];
			for (int i = 0; i < array.Length; i++)
				Values[i] = Convert.ToDouble(array.GetValue(i));
			Changed();
		}

		internal void Changed()
		{
			if (Chart != null)
				Chart.DataChanged();
		}
	}

	/// <summary>The series' points as (X, Y) pairs over its X and Y arrays.</summary>
	public class PointDataArray
	{
		private readonly ChartDataSeries m_series;

		internal PointDataArray(ChartDataSeries series)
		{
			m_series = series;
		}

		public int Length
		{
			get { return Math.Min(m_series.X.Values.Length, m_series.Y.Values.Length); }
			set { Array.Resize(ref m_series.X.Values, value); Array.Resize(ref m_series.Y.Values, value); m_series.Y.Changed(); }
		}

		public PointF this[int index]
		{
			set { m_series.X.Values[index] = value.X; m_series.Y.Values[index] = value.Y; m_series.Y.Changed(); }
		}
	}

	public class ChartDataSeries
	{
		internal Color Color = Color.Black;
		internal float Thickness = 1;
		internal string Label = "";

		public ChartDataSeries()
		{
			PointData = new PointDataArray(this);
		}

		public ChartDataArray X { get; } = new ChartDataArray();
		public ChartDataArray Y { get; } = new ChartDataArray();
		public PointDataArray PointData { get; private set; }
	}

	public class FillStyle
	{
		public Color Color1 { get; set; }
	}

	/// <summary>The look of one point of one series (here its fill colour).</summary>
	public class PointStyle
	{
		internal int SeriesIndex, PointIndex;

		public PointStyle(int seriesIndex, int pointIndex)
		{
			SeriesIndex = seriesIndex;
			PointIndex = pointIndex;
		}

		public FillStyle FillStyle { get; } = new FillStyle();
	}

	public class ChartDataSeriesCollection : List<ChartDataSeries> { }
	public class PointStylesCollection : List<PointStyle> { }

	public class ChartData
	{
		internal double Hole = float.MaxValue;

		public ChartDataSeriesCollection SeriesList { get; } = new ChartDataSeriesCollection();
		public PointStylesCollection PointStylesList { get; } = new PointStylesCollection();
	}

	public class ChartGroup
	{
		internal C1Chart Chart;
		internal bool Bar;
		private bool m_visible = true;

		public ChartData ChartData { get; } = new ChartData();

		public bool Visible
		{
			get { return m_visible; }
			set { m_visible = value; Chart.DataChanged(); }
		}
	}

	public class ChartGroupsCollection : List<ChartGroup> { }

	public class ChartGroups
	{
		public ChartGroupsCollection ChartGroupsCollection { get; } = new ChartGroupsCollection();

		public ChartGroup this[int index]
		{
			get { return ChartGroupsCollection[index]; }
		}
	}

	public class ValueLabelsCollection : List<KeyValuePair<double, string>>
	{
		public void Add(double value, string text)
		{
			Add(new KeyValuePair<double, string>(value, text));
		}
	}

	public class Axis
	{
		internal string Text = "";

		public double Min { get; set; }
		public double Max { get; set; }
		public double Origin { get; set; }
		public double UnitMajor { get; set; }
		public AnnotationMethodEnum AnnoMethod { get; set; }
		public ValueLabelsCollection ValueLabels { get; } = new ValueLabelsCollection();
	}

	public class ChartArea
	{
		/// <summary>
		/// AxisY is internal here, so callers outside this assembly can't reach it; in C1Chart it
		/// is public.
		/// </summary>
		internal Axis AxisY = new Axis();

		public Axis AxisX { get; } = new Axis();
	}

	public class C1Chart : Control, ISupportInitialize
	{
		private string m_propBag;
		private bool m_repaint = true;
		private bool m_legend;

		public C1Chart()
		{
			// Both charts' PropBags give the control this back colour.
			BackColor = SystemColors.ControlLightLight;
			ResizeRedraw = true;
		}

		public ChartGroups ChartGroups { get; private set; } = new ChartGroups();
		public ChartArea ChartArea { get; private set; } = new ChartArea();
		/// <summary>
		/// DataSource is stored but never read, so setting it binds nothing, unlike C1Chart, which
		/// fills series from a bound source.
		/// </summary>
		public object DataSource { get; set; }
		public bool UseDoubleBuffer { set { DoubleBuffered = value; } }

		/// <summary>While false, changes to the data are not drawn; setting it true redraws.</summary>
		public bool Repaint
		{
			get { return m_repaint; }
			set { m_repaint = value; DataChanged(); }
		}

		public string PropBag
		{
			get { return m_propBag; }
			set { m_propBag = value; Load(value); }
		}

		public void BeginInit() { }
		public void EndInit() { }

		public Image GetImage(Size size)
		{
			Bitmap bitmap = new Bitmap(size.Width, size.Height);
			using (Graphics g = Graphics.FromImage(bitmap))
				Draw(g, new Rectangle(Point.Empty, size));
			return bitmap;
		}

		internal void DataChanged()
		{
			if (m_repaint)
				Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Draw(e.Graphics, ClientRectangle);
		}

		private void Load(string propBag)
		{
			ChartGroups = new ChartGroups();
			ChartArea = new ChartArea();
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(propBag);
			foreach (XmlElement groupNode in doc.SelectNodes("//ChartGroupsCollection/ChartGroup"))
			{
				ChartGroup group = new ChartGroup();
				group.Chart = this;
				group.Bar = groupNode.GetAttribute("ChartType") == "Bar";
				XmlElement serializer = (XmlElement)groupNode.SelectSingleNode("DataSerializer");
				if (serializer != null && serializer.HasAttribute("Hole"))
					group.ChartData.Hole = Number(serializer.GetAttribute("Hole"));
				foreach (XmlElement seriesNode in groupNode.SelectNodes("DataSerializer/DataSeriesCollection/DataSeriesSerializer"))
				{
					ChartDataSeries series = new ChartDataSeries();
					series.X.Chart = series.Y.Chart = this;
					XmlElement line = (XmlElement)seriesNode.SelectSingleNode("LineStyle");
					if (line != null && line.HasAttribute("Color"))
						series.Color = Color.FromName(line.GetAttribute("Color"));
					if (line != null && line.HasAttribute("Thickness"))
						series.Thickness = (float)Number(line.GetAttribute("Thickness"));
					series.Label = Inner(seriesNode, "SeriesLabel");
					series.X.Values = Numbers(Inner(seriesNode, "X"));
					series.Y.Values = Numbers(Inner(seriesNode, "Y"));
					group.ChartData.SeriesList.Add(series);
				}
				ChartGroups.ChartGroupsCollection.Add(group);
			}
			XmlElement legend = (XmlElement)doc.SelectSingleNode("//Legend");
			m_legend = legend != null && legend.GetAttribute("Visible") == "True";
			foreach (XmlElement axisNode in doc.SelectNodes("//Axes/Axis"))
			{
				string compass = axisNode.GetAttribute("Compass");
				Axis axis = compass == "South" ? ChartArea.AxisX : compass == "West" ? ChartArea.AxisY : null;
				if (axis == null)
					continue;
				axis.Min = Number(axisNode.GetAttribute("Min"));
				axis.Max = Number(axisNode.GetAttribute("Max"));
				axis.UnitMajor = Number(axisNode.GetAttribute("UnitMajor"));
				axis.AnnoMethod = axisNode.GetAttribute("AnnoMethod") == "ValueLabels" ? AnnotationMethodEnum.ValueLabels : AnnotationMethodEnum.Values;
				axis.Text = Inner(axisNode, "Text");
			}
			DataChanged();
		}

		private static string Inner(XmlElement parent, string name)
		{
			XmlNode node = parent.SelectSingleNode(name);
			return node != null ? node.InnerText : "";
		}

		private static double Number(string text)
		{
			return text.Length == 0 ? 0 : double.Parse(text, CultureInfo.InvariantCulture);
		}

		private static double[] Numbers(string text)
		{
			string[] parts = text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			return Array.ConvertAll(parts, Number);
		}

		/// <summary>Axes with grid and labels, then each visible group's series, then the legend.</summary>
		private void Draw(Graphics g, Rectangle bounds)
		{
			g.Clear(BackColor);
			Axis ax = ChartArea.AxisX, ay = ChartArea.AxisY;
			int top = m_legend ? 24 : 10;
			Rectangle plot = Rectangle.FromLTRB(bounds.Left + 56, bounds.Top + top, bounds.Right - 16, bounds.Bottom - 40);
			// An axis whose Max is not above its Min draws only the background here, where C1Chart
			// would scale the axis from the data.
			if (plot.Width < 10 || plot.Height < 10 || ax.Max <= ax.Min || ay.Max <= ay.Min)
				return;
			Func<double, float> px = x => (float)(plot.Left + (x - ax.Min) * plot.Width / (ax.Max - ax.Min));
			Func<double, float> py = y => (float)(plot.Bottom - (y - ay.Min) * plot.Height / (ay.Max - ay.Min));
			Font font = Font;
			StringFormat centre = new StringFormat { Alignment = StringAlignment.Center };

			foreach (double y in Ticks(ay, plot.Height))
			{
				g.DrawLine(Pens.LightGray, plot.Left, py(y), plot.Right, py(y));
				g.DrawString(y.ToString("0.##"), font, Brushes.Black, new RectangleF(plot.Left - 40, py(y) - 7, 36, 14), new StringFormat { Alignment = StringAlignment.Far });
			}
			List<KeyValuePair<double, string>> xLabels = new List<KeyValuePair<double, string>>();
			if (ax.AnnoMethod == AnnotationMethodEnum.ValueLabels)
				xLabels.AddRange(ax.ValueLabels);
			else
				foreach (double x in Ticks(ax, plot.Width))
					xLabels.Add(new KeyValuePair<double, string>(x, x.ToString("0.##")));
			foreach (KeyValuePair<double, string> label in xLabels)
			{
				g.DrawLine(Pens.LightGray, px(label.Key), plot.Top, px(label.Key), plot.Bottom);
				g.DrawString(label.Value, font, Brushes.Black, new RectangleF(px(label.Key) - 40, plot.Bottom + 3, 80, 14), centre);
			}
			g.DrawRectangle(Pens.Black, plot);
			g.DrawString(ax.Text, font, Brushes.Black, new RectangleF(plot.Left, plot.Bottom + 20, plot.Width, 16), centre);
			g.DrawString(ay.Text, font, Brushes.Black, bounds.Left + 2, plot.Top + plot.Height / 2 - 7);

			g.SetClip(plot);
			List<ChartDataSeries> shown = new List<ChartDataSeries>();
			foreach (ChartGroup group in ChartGroups.ChartGroupsCollection)
			{
				if (!group.Visible)
					continue;
				ChartData data = group.ChartData;
				for (int s = 0; s < data.SeriesList.Count; s++)
				{
					ChartDataSeries series = data.SeriesList[s];
					shown.Add(series);
					int n = series.PointData.Length;
					double[] xs = series.X.Values, ys = series.Y.Values;
					Func<int, bool> hole = i => xs[i] == data.Hole || ys[i] == data.Hole || Math.Abs(xs[i]) >= float.MaxValue || Math.Abs(ys[i]) >= float.MaxValue;
					if (group.Bar)
					{
						float width = (float)(plot.Width / (ax.Max - ax.Min)) * 0.8f;
						float baseY = py(Math.Max(ay.Min, Math.Min(ay.Max, 0)));
						for (int i = 0; i < n; i++)
						{
							if (hole(i))
								continue;
							Color color = series.Color;
							foreach (PointStyle style in data.PointStylesList)
								if (style.SeriesIndex == s && style.PointIndex == i)
									color = style.FillStyle.Color1;
							float x = px(xs[i]) - width / 2, y = py(ys[i]);
							using (Brush brush = new SolidBrush(color))
								g.FillRectangle(brush, x, Math.Min(y, baseY), width, Math.Abs(baseY - y));
						}
					}
					else
					{
						using (Pen pen = new Pen(series.Color, series.Thickness))
							for (int i = 1; i < n; i++)
								if (!hole(i - 1) && !hole(i))
									g.DrawLine(pen, px(xs[i - 1]), py(ys[i - 1]), px(xs[i]), py(ys[i]));
					}
				}
			}
			g.ResetClip();

			if (m_legend)
			{
				float left = plot.Left + plot.Width / 2 - shown.Count * 60;
				foreach (ChartDataSeries series in shown)
				{
					using (Pen pen = new Pen(series.Color, 3))
						g.DrawLine(pen, left, bounds.Top + 11, left + 20, bounds.Top + 11);
					g.DrawString(series.Label, font, Brushes.Black, left + 24, bounds.Top + 4);
					left += 120;
				}
			}
		}

		/// <summary>Multiples of UnitMajor from Min to Max, thinned (by 2, 5, 10...) so labels stay about 30 pixels apart.</summary>
		private static List<double> Ticks(Axis axis, int pixels)
		{
			List<double> ticks = new List<double>();
			double unit = axis.UnitMajor > 0 ? axis.UnitMajor : (axis.Max - axis.Min) / 10;
			double thin = Math.Ceiling(30 * (axis.Max - axis.Min) / unit / pixels);
			unit *= thin <= 1 ? 1 : thin <= 2 ? 2 : thin <= 5 ? 5 : 10 * Math.Ceiling(thin / 10);
			for (double v = Math.Ceiling(axis.Min / unit - 1e-9) * unit; v <= axis.Max + unit / 1000; v += unit)
				ticks.Add(v);
			return ticks;
		}
	}
}
