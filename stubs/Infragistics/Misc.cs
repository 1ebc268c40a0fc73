// Stand-in for Infragistics.Win.Misc: group box and label as thin subclasses of WinForms controls.
// Only the members the code uses.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public enum GroupBoxBorderStyle { RectangularSolid, RoundedSoftShadow, RoundedSoftFilled }
	public enum GroupBoxViewStyle { Office2003 }

	public class UltraGroupBox : GroupBox, System.ComponentModel.ISupportInitialize
	{
		private Appearance m_appearance;

		public Appearance Appearance
		{
			get { return m_appearance; }
			set
			{
				m_appearance = value;
				if (value != null && !value.BackColor.IsEmpty)
					BackColor = value.BackColor;
				if (value != null && !value.ForeColor.IsEmpty)
					ForeColor = value.ForeColor;
			}
		}

		public GroupBoxBorderStyle BorderStyle { get; set; }
		public UIElementBorderStyle HeaderBorderStyle { get; set; }
		public GroupBoxViewStyle ViewStyle { get; set; }
		public bool SupportThemes { get; set; }

		/// <summary>Without a caption the header takes no room.</summary>
		public override Rectangle DisplayRectangle
		{
			get { return string.IsNullOrEmpty(Text) ? new Rectangle(1, 1, Width - 2, Height - 2) : base.DisplayRectangle; }
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class UltraLabel : Label
	{
		private Appearance m_appearance;

		public Appearance Appearance
		{
			get { return m_appearance; }
			set
			{
				m_appearance = value;
				if (value == null)
					return;
				if (!value.ForeColor.IsEmpty)
					ForeColor = value.ForeColor;
				if (!value.BackColor.IsEmpty)
					BackColor = value.BackColor;
				// Only Middle and Center are read, unlike Infragistics, which also honours right
				// and bottom alignment; row and column pick a ContentAlignment bit, so Middle and
				// Center give 1 << 5, MiddleCenter.
				int row = value.TextVAlign == VAlign.Middle ? 1 : 0;
				int column = value.TextHAlign == HAlign.Center ? 1 : 0;
				TextAlign = (ContentAlignment)(1 << (row * 4 + column));
			}
		}

		public bool SupportThemes { get; set; }
	}
}
