// Stand-in for the Infragistics.Win base types (Appearance and the enums) that the designer code
// sets: only the members the code uses.
using System.Drawing;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }
	public enum GradientStyle { None, Vertical, Horizontal }
	public enum GradientAlignment { Default, Element, Form }
	public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }
	public enum HAlign { Default, Left, Center, Right }
	public enum VAlign { Default, Top, Middle, Bottom }
	public enum UIElementBorderStyle { Default, None, Solid, Inset, Raised }

	/// <summary>Look of an element; colours and the image (an Image or an index into an image list).</summary>
	public class Appearance
	{
		public Color BackColor { get; set; } = Color.Empty;
		public Color BackColor2 { get; set; } = Color.Empty;
		public Color BackColorDisabled { get; set; } = Color.Empty;
		public Color ForeColor { get; set; } = Color.Empty;
		public Color ForeColorDisabled { get; set; } = Color.Empty;
		public Color BorderColor { get; set; } = Color.Empty;
		public GradientStyle BackGradientStyle { get; set; }
		public GradientAlignment BackGradientAlignment { get; set; }
		public Alpha BackColorAlpha { get; set; }
		public HAlign TextHAlign { get; set; }
		public VAlign TextVAlign { get; set; }
		public object Image { get; set; }
	}
}
