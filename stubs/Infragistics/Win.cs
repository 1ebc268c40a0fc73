// Stand-in for the Infragistics.Win base types (Appearance and the enums) that the designer code
// sets: only the members the code uses.
using System.Drawing;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { False }
	public enum GradientStyle { Vertical }
	public enum GradientAlignment { Element, Form }
	public enum Alpha { Transparent, UseAlphaLevel }
	// Default is what an Appearance that sets no alignment holds; the label stand-in reads it as top left.
	public enum HAlign { Default, Center }
	public enum VAlign { Default, Middle }
	public enum UIElementBorderStyle { None, Solid }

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
