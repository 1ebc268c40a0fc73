// Stand-in for ComponentOne's C1.C1Pdf: only the members the code calls. Drawing calls are kept
// and replayed onto a one-page PDFsharp document when the file is saved.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace C1.C1Pdf
{
	public enum ImageQualityEnum { High }

	public class DocumentInfo
	{
		public string Author { get; set; }
		public string Creator { get; set; }
		public string Producer { get; set; }
		public string Title { get; set; }
		public string Subject { get; set; }
	}

	public class C1PdfDocument
	{
		private readonly List<Action<XGraphics>> m_ops = new List<Action<XGraphics>>();

		static C1PdfDocument()
		{
			if (GlobalFontSettings.FontResolver == null)
				GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
		}

		public DocumentInfo DocumentInfo { get; } = new DocumentInfo();
		public bool Landscape { get; set; }
		/// <summary>
		/// ImageQuality is stored but never read here; in C1Pdf it sets how images are compressed.
		/// </summary>
		public ImageQualityEnum ImageQuality { get; set; }

		/// <summary>The page in points: US Letter, turned when Landscape is set.</summary>
		public RectangleF PageRectangle
		{
			get { return Landscape ? new RectangleF(0, 0, 792, 612) : new RectangleF(0, 0, 612, 792); }
		}

		public void Clear()
		{
			m_ops.Clear();
		}

		public SizeF MeasureString(string text, Font font)
		{
			XGraphics gfx = XGraphics.CreateMeasureContext(new XSize(PageRectangle.Width, PageRectangle.Height), XGraphicsUnit.Point, XPageDirection.Downwards);
			XFont xfont = ToXFont(font);
			double width = 0;
			string[] lines = (text ?? "").Split('\n');
			foreach (string line in lines)
				width = Math.Max(width, gfx.MeasureString(line.TrimEnd('\r'), xfont).Width);
			return new SizeF((float)width, (float)(xfont.GetHeight() * lines.Length));
		}

		public void DrawString(string text, Font font, Brush brush, RectangleF rc)
		{
			DrawString(text, font, brush, rc, StringFormat.GenericDefault);
		}

		public void DrawString(string text, Font font, Brush brush, RectangleF rc, StringFormat format)
		{
			XFont xfont = ToXFont(font);
			XBrush xbrush = ToXBrush(brush);
			StringAlignment horz = format.Alignment, vert = format.LineAlignment;
			m_ops.Add(gfx =>
			{
				List<string> lines = Wrap(gfx, text ?? "", xfont, rc.Width);
				double lineHeight = xfont.GetHeight();
				double top = rc.Y;
				if (vert == StringAlignment.Center)
					top += (rc.Height - lineHeight * lines.Count) / 2;
				else if (vert == StringAlignment.Far)
					top += rc.Height - lineHeight * lines.Count;
				XStringFormat line = new XStringFormat();
				line.Alignment = horz == StringAlignment.Center ? XStringAlignment.Center : horz == StringAlignment.Far ? XStringAlignment.Far : XStringAlignment.Near;
				line.LineAlignment = XLineAlignment.Near;
				// Tabs move the text on to the next stop, every four spaces' width.
				double tab = gfx.MeasureString("    ", xfont).Width;
				for (int i = 0; i < lines.Count; i++)
				{
					string[] parts = lines[i].Split('\t');
					double x = 0;
					for (int j = 0; j < parts.Length; j++)
					{
						if (j > 0)
							x = (Math.Floor(x / tab) + 1) * tab;
						XRect where = new XRect(rc.X + x, top + i * lineHeight, rc.Width - x, lineHeight);
						gfx.DrawString(parts[j], xfont, xbrush, where, parts.Length > 1 ? XStringFormats.TopLeft : line);
						x += gfx.MeasureString(parts[j], xfont).Width;
					}
				}
			});
		}

		// Breaks each line of the text at spaces so that it fits the width.
		private static List<string> Wrap(XGraphics gfx, string text, XFont font, double width)
		{
			List<string> lines = new List<string>();
			foreach (string paragraph in text.Replace("\r", "").Split('\n'))
			{
				string current = "";
				foreach (string word in paragraph.Split(' '))
				{
					string candidate = current.Length == 0 ? word : current + " " + word;
					if (current.Length > 0 && gfx.MeasureString(candidate, font).Width > width)
					{
						lines.Add(current);
						candidate = word;
					}
					current = candidate;
				}
				lines.Add(current);
			}
			return lines;
		}

		public void DrawLine(Pen pen, float x1, float y1, float x2, float y2)
		{
			XPen xpen = ToXPen(pen);
			m_ops.Add(gfx => gfx.DrawLine(xpen, x1, y1, x2, y2));
		}

		public void DrawRectangle(Pen pen, RectangleF rc)
		{
			DrawRectangle(pen, rc.X, rc.Y, rc.Width, rc.Height);
		}

		public void DrawRectangle(Pen pen, float x, float y, float width, float height)
		{
			XPen xpen = ToXPen(pen);
			m_ops.Add(gfx => gfx.DrawRectangle(xpen, x, y, width, height));
		}

		public void FillRectangle(Brush brush, RectangleF rc)
		{
			XBrush xbrush = ToXBrush(brush);
			m_ops.Add(gfx => gfx.DrawRectangle(xbrush, rc.X, rc.Y, rc.Width, rc.Height));
		}

		public void DrawImage(Image image, RectangleF rc)
		{
			DrawImage(image, rc, rc);
		}

		/// <summary>Draws the image into rc, clipped to clip.</summary>
		public void DrawImage(Image image, RectangleF rc, RectangleF clip)
		{
			MemoryStream png = new MemoryStream();
			image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
			m_ops.Add(gfx =>
			{
				png.Position = 0;
				XGraphicsState state = gfx.Save();
				gfx.IntersectClip(new XRect(clip.X, clip.Y, clip.Width, clip.Height));
				using (XImage ximage = XImage.FromStream(png))
					gfx.DrawImage(ximage, rc.X, rc.Y, rc.Width, rc.Height);
				gfx.Restore(state);
			});
		}

		public void Save(string fileName)
		{
			using (PdfDocument doc = new PdfDocument())
			{
				doc.Info.Author = DocumentInfo.Author ?? "";
				doc.Info.Creator = DocumentInfo.Creator ?? "";
				doc.Info.Title = DocumentInfo.Title ?? "";
				doc.Info.Subject = DocumentInfo.Subject ?? "";
				// Info.Producer is read-only; PDFsharp writes its own name with this one after it as the original.
				doc.Info.Elements.SetString("/Producer", DocumentInfo.Producer ?? "");
				// Everything drawn goes onto this single page, whereas C1PdfDocument starts
				// further pages with NewPage.
				PdfPage page = doc.AddPage();
				page.Width = XUnit.FromPoint(PageRectangle.Width);
				page.Height = XUnit.FromPoint(PageRectangle.Height);
				using (XGraphics gfx = XGraphics.FromPdfPage(page))
				{
					foreach (Action<XGraphics> op in m_ops)
						op(gfx);
				}
				doc.Save(fileName);
			}
		}

		private static XFont ToXFont(Font font)
		{
			XFontStyleEx style = XFontStyleEx.Regular;
			if (font.Bold) style |= XFontStyleEx.Bold;
			if (font.Italic) style |= XFontStyleEx.Italic;
			if (font.Underline) style |= XFontStyleEx.Underline;
			return new XFont(font.Name, font.SizeInPoints, style);
		}

		private static XBrush ToXBrush(Brush brush)
		{
			SolidBrush solid = brush as SolidBrush;
			return new XSolidBrush(ToXColor(solid != null ? solid.Color : Color.Black));
		}

		private static XPen ToXPen(Pen pen)
		{
			return new XPen(ToXColor(pen.Color), pen.Width);
		}

		private static XColor ToXColor(Color color)
		{
			return XColor.FromArgb(color.A, color.R, color.G, color.B);
		}
	}
}
