// Stand-in for the report engine (Infragistics.Documents.Report, .Graphics, .Utils) that 067's
// WebDocumentExporter and ReportRenderer write grids into: a report of sections holding tables of
// rows and cells with text and images. Publishing hands on to PDFsharp, which writes the PDF; the
// stand-in writes PDF only.
using System;
using System.Collections.Generic;
using System.IO;
using Infragistics.Documents.Report.Section;
using Infragistics.Documents.Report.Table;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Infragistics.Documents.Report
{
	public enum FileFormat
	{
		PDF,
		XPS
	}

	public enum PageOrientation
	{
		Portrait,
		Landscape
	}

	/// <summary>A page size in points.</summary>
	public class PageSize
	{
		public PageSize(float width, float height)
		{
			this.Width = width;
			this.Height = height;
		}

		public float Width { get; private set; }
		public float Height { get; private set; }
	}

	public static class PageSizes
	{
		public static PageSize Letter { get { return new PageSize(612, 792); } }
		public static PageSize A4 { get { return new PageSize(595, 842); } }
	}

	/// <summary>Page margins in points.</summary>
	public class PageMargins
	{
		public PageMargins(float left, float right, float top, float bottom)
		{
			this.Left = left;
			this.Right = right;
			this.Top = top;
			this.Bottom = bottom;
		}

		public float Left { get; set; }
		public float Right { get; set; }
		public float Top { get; set; }
		public float Bottom { get; set; }

		public static PageMargins Narrow { get { return new PageMargins(36, 36, 36, 36); } }
		public static PageMargins Normal { get { return new PageMargins(72, 72, 72, 72); } }
	}

	/// <summary>An image placed in a cell.</summary>
	public interface IImage
	{
		Graphics.Color TransparentColor { get; set; }
	}

	/// <summary>A report: sections, published as a document.</summary>
	public class Report
	{
		private List<ReportSection> _sections = new List<ReportSection>();

		public ISection AddSection()
		{
			ReportSection section = new ReportSection(this);
			_sections.Add(section);
			return section;
		}

		public int SectionCount { get { return _sections.Count; } }

		/// <summary>Writes the report to <paramref name="stream"/> as a PDF.</summary>
		public void Publish(Stream stream, FileFormat format)
		{
			// Only PDF is written in this stub: XPS throws NotSupportedException, whereas the
			// report engine publishes to both formats in FileFormat.
			if (format != FileFormat.PDF)
				throw new NotSupportedException("The report stand-in publishes PDF only.");
			FontResolver.Install();
			using (PdfDocument document = new PdfDocument())
			{
				foreach (ReportSection section in _sections)
					section.Publish(document);
				if (document.PageCount == 0)
					document.AddPage();
				document.Save(stream, false);
			}
		}
	}

	/// <summary>Gives PDFsharp a font file where the machine has no Windows fonts.</summary>
	internal class FontResolver : IFontResolver
	{
		private static readonly string[] Files = { "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", @"C:\Windows\Fonts\arial.ttf" };

		internal static void Install()
		{
			if (GlobalFontSettings.FontResolver == null)
				GlobalFontSettings.FontResolver = new FontResolver();
		}

		public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
		{
			// Every family, bold or italic, resolves to the one face "Body", so all text comes
			// from a single font file. Bold is not drawn from a bold font file of its own.
			return new FontResolverInfo("Body");
		}

		public byte[] GetFont(string faceName)
		{
			foreach (string file in Files)
				if (File.Exists(file))
					return File.ReadAllBytes(file);
			throw new FileNotFoundException("No font file for the report.", Files[0]);
		}
	}

	internal class ReportSection : ISection
	{
		private Report _parent;
		private List<TableElement> _tables = new List<TableElement>();

		internal ReportSection(Report parent)
		{
			_parent = parent;
			this.PageSize = PageSizes.Letter;
			this.PageMargins = PageMargins.Narrow;
		}

		public Report Parent { get { return _parent; } }
		public PageSize PageSize { get; set; }
		public PageMargins PageMargins { get; private set; }

		public ITable AddTable()
		{
			TableElement table = new TableElement();
			_tables.Add(table);
			return table;
		}

		internal void Publish(PdfDocument document)
		{
			PdfPage page = null;
			XGraphics graphics = null;
			double y = 0;
			XFont font = new XFont("Body", 8);
			double width = this.PageSize.Width - this.PageMargins.Left - this.PageMargins.Right;
			foreach (TableElement table in _tables)
				foreach (TableRowElement row in table.AllRows())
				{
					// Every row here is one line high (the 8-point font gives 14.4 points),
					// whatever its cells hold. The report engine grows a row to fit its text and
					// images.
					double height = row.Height(font);
					if (page == null || y + height > this.PageSize.Height - this.PageMargins.Bottom)
					{
						if (graphics != null)
							graphics.Dispose();
						page = document.AddPage();
						page.Width = XUnit.FromPoint(this.PageSize.Width);
						page.Height = XUnit.FromPoint(this.PageSize.Height);
						graphics = XGraphics.FromPdfPage(page);
						y = this.PageMargins.Top;
					}
					// A nested table is drawn as rows after its parent row, indented 12 points a
					// level, not inside its cell as the report engine places it.
					row.Draw(graphics, font, this.PageMargins.Left + row.Indent * 12, y, width - row.Indent * 12);
					y += height;
				}
			if (graphics != null)
				graphics.Dispose();
		}
	}

	internal class TableElement : ITable
	{
		private List<TableRowElement> _rows = new List<TableRowElement>();
		private int _indent;

		internal TableElement(int indent = 0)
		{
			_indent = indent;
		}

		public ITableRow AddRow()
		{
			TableRowElement row = new TableRowElement(_indent);
			_rows.Add(row);
			return row;
		}

		public int RowCount { get { return _rows.Count; } }

		/// <summary>The rows, each followed by the rows of the tables nested in its cells.</summary>
		internal IEnumerable<TableRowElement> AllRows()
		{
			foreach (TableRowElement row in _rows)
			{
				yield return row;
				foreach (TableCellElement cell in row.Cells)
					foreach (TableElement nested in cell.Tables)
						foreach (TableRowElement nestedRow in nested.AllRows())
							yield return nestedRow;
			}
		}
	}

	internal class TableRowElement : ITableRow
	{
		private List<TableCellElement> _cells = new List<TableCellElement>();

		internal TableRowElement(int indent)
		{
			this.Indent = indent;
		}

		internal int Indent { get; private set; }
		internal List<TableCellElement> Cells { get { return _cells; } }

		public ITableCell AddCell()
		{
			TableCellElement cell = new TableCellElement(this.Indent);
			_cells.Add(cell);
			return cell;
		}

		public int CellCount { get { return _cells.Count; } }

		internal double Height(XFont font)
		{
			return font.Size * 1.8;
		}

		internal void Draw(XGraphics graphics, XFont font, double x, double y, double width)
		{
			double fixedWidth = 0;
			int free = 0;
			foreach (TableCellElement cell in _cells)
				if (cell.Width.HasValue)
					fixedWidth += cell.Width.Value;
				else
					free++;
			double scale = fixedWidth > width ? width / fixedWidth : 1;
			double freeWidth = free == 0 ? 0 : Math.Max(0, width - fixedWidth * scale) / free;
			foreach (TableCellElement cell in _cells)
			{
				double cellWidth = cell.Width.HasValue ? cell.Width.Value * scale : freeWidth;
				cell.Draw(graphics, font, new XRect(x, y, cellWidth, this.Height(font)));
				x += cellWidth;
			}
		}
	}

	internal class TableCellElement : ITableCell
	{
		private List<string> _texts = new List<string>();
		private List<ImageElement> _images = new List<ImageElement>();
		private List<TableElement> _tables = new List<TableElement>();
		private int _indent;

		internal TableCellElement(int indent)
		{
			_indent = indent;
		}

		internal List<TableElement> Tables { get { return _tables; } }

		public float? Width { get; set; }
		public Graphics.Color Background { get; set; }
		public Graphics.Color Foreground { get; set; }
		public bool Bold { get; set; }

		public string Text { get { return string.Join(" ", _texts); } }

		public void AddText(string text)
		{
			_texts.Add(text ?? string.Empty);
		}

		public IImage AddImage(Graphics.Image image)
		{
			ImageElement added = new ImageElement(image);
			_images.Add(added);
			return added;
		}

		public ITable AddTable()
		{
			TableElement table = new TableElement(_indent + 1);
			_tables.Add(table);
			return table;
		}

		internal void Draw(XGraphics graphics, XFont font, XRect bounds)
		{
			if (this.Background != null)
				graphics.DrawRectangle(new XSolidBrush(this.Background.ToXColor()), bounds);
			graphics.DrawRectangle(XPens.LightGray, bounds);
			double x = bounds.X + 2;
			foreach (ImageElement image in _images)
			{
				using (MemoryStream png = image.Image.ToPng())
				using (XImage picture = XImage.FromStream(png))
					graphics.DrawImage(picture, x, bounds.Y + 1, Math.Min(bounds.Height - 2, picture.PixelWidth), Math.Min(bounds.Height - 2, picture.PixelHeight));
				x += bounds.Height;
			}
			XBrush brush = this.Foreground == null ? XBrushes.Black : new XSolidBrush(this.Foreground.ToXColor());
			XFont textFont = this.Bold ? new XFont("Body", font.Size, XFontStyleEx.Bold) : font;
			graphics.DrawString(this.Text, textFont, brush, new XRect(x, bounds.Y, Math.Max(0, bounds.Right - x - 2), bounds.Height), XStringFormats.CenterLeft);
		}
	}

	internal class ImageElement : IImage
	{
		internal ImageElement(Graphics.Image image)
		{
			this.Image = image;
		}

		internal Graphics.Image Image { get; private set; }
		/// <summary>
		/// The transparent colour is stored but never used when the image is drawn, so no part of
		/// the image becomes transparent in this stub.
		/// </summary>
		public Graphics.Color TransparentColor { get; set; }
	}
}

namespace Infragistics.Documents.Report.Section
{
	/// <summary>A section of a report: its page size and margins, and its tables.</summary>
	public interface ISection
	{
		Report Parent { get; }
		PageSize PageSize { get; set; }
		PageMargins PageMargins { get; }
		ITable AddTable();
	}
}

namespace Infragistics.Documents.Report.Table
{
	public interface ITable
	{
		ITableRow AddRow();
		int RowCount { get; }
	}

	public interface ITableRow
	{
		ITableCell AddCell();
		int CellCount { get; }
	}

	public interface ITableCell
	{
		/// <summary>The cell's width in points; null shares the row's free width.</summary>
		float? Width { get; set; }
		Graphics.Color Background { get; set; }
		Graphics.Color Foreground { get; set; }
		bool Bold { get; set; }
		string Text { get; }
		void AddText(string text);
		IImage AddImage(Graphics.Image image);
		ITable AddTable();
	}
}

namespace Infragistics.Documents.Graphics
{
	/// <summary>A colour of the report.</summary>
	public class Color
	{
		public Color(System.Drawing.Color color)
		{
			this.Value = color;
		}

		public System.Drawing.Color Value { get; private set; }

		internal XColor ToXColor()
		{
			return XColor.FromArgb(this.Value.A, this.Value.R, this.Value.G, this.Value.B);
		}
	}

	/// <summary>How an image is stored in the document.</summary>
	public class ImagePreferences
	{
		public object Compressor { get; set; }
	}

	/// <summary>Stores an image compressed with deflate.</summary>
	public class FlateCompressor
	{
	}

	/// <summary>An image of the report, read from a file or stream.</summary>
	public class Image : IDisposable
	{
		private System.Drawing.Bitmap _bitmap;
		private ImagePreferences _preferences = new ImagePreferences();

		public Image(string path)
		{
			_bitmap = new System.Drawing.Bitmap(path);
		}

		public Image(Stream stream)
		{
			_bitmap = new System.Drawing.Bitmap(stream);
		}

		public int Width { get { return _bitmap.Width; } }
		public int Height { get { return _bitmap.Height; } }
		public ImagePreferences Preferences { get { return _preferences; } }

		public Color GetPixel(int x, int y)
		{
			return new Color(_bitmap.GetPixel(x, y));
		}

		internal MemoryStream ToPng()
		{
			MemoryStream png = new MemoryStream();
			_bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
			png.Position = 0;
			return png;
		}

		public void Dispose()
		{
			_bitmap.Dispose();
		}
	}
}

namespace Infragistics.Documents.Utils
{
	public static class Converter
	{
		/// <summary>Points of <paramref name="pixels"/> at 96 pixels an inch.</summary>
		public static float PixelsToPoints(float pixels)
		{
			return pixels * 72f / 96f;
		}
	}
}
