// Stand-in for the third-party PDF library dbAutoTrack.PDFWriter, which no package registry
// serves. Own code with only the members that Mon's PDFForm calls; it hands the work on to
// PDFsharp 6.2.4 (MIT licence). Coordinates are in points from the top-left corner of the page.
using System;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace dbAutoTrack.PDFWriter
{
	public class PDFDocument
	{
		readonly PdfDocument document = new PdfDocument();

		public PDFDocument(string title)
		{
			if (GlobalFontSettings.FontResolver == null && Environment.OSVersion.Platform == PlatformID.Unix)
				GlobalFontSettings.FontResolver = new FontFiles();
			document.Info.Title = title;
		}

		public PDFPage AddPage(bool landscape)
		{
			PdfPage page = document.AddPage();
			page.Size = PdfSharp.PageSize.A4;
			page.Orientation = landscape ? PdfSharp.PageOrientation.Landscape : PdfSharp.PageOrientation.Portrait;
			return new PDFPage(page);
		}

		public void Save(string file)
		{
			document.Save(file);
		}
	}

	public class PDFPage
	{
		readonly XGraphics graphics;

		internal PDFPage(PdfPage page)
		{
			graphics = XGraphics.FromPdfPage(page);
		}

		/// <summary>
		/// A polyline through the points; colour as 0xRRGGBB, width in points.
		/// </summary>
		public void DrawLines(int color, double width, double[] x, double[] y)
		{
			XPoint[] points = new XPoint[x.Length];
			for (int i = 0; i < x.Length; i++)
				points[i] = new XPoint(x[i], y[i]);
			graphics.DrawLines(new XPen(XColor.FromArgb(color | unchecked((int)0xFF000000)), width), points);
		}

		public void DrawLine(int color, double width, double x1, double y1, double x2, double y2)
		{
			DrawLines(color, width, new[] { x1, x2 }, new[] { y1, y2 });
		}

		/// <summary>
		/// Text with its top-left corner at x, y.
		/// </summary>
		public void DrawText(string text, double x, double y, double size)
		{
			graphics.DrawString(text, new XFont("DejaVu Sans", size), XBrushes.Black, new XPoint(x, y), XStringFormats.TopLeft);
		}
	}

	/// <summary>
	/// PDFsharp needs a font source off Windows: the DejaVu Sans files of fonts-dejavu-core.
	/// </summary>
	class FontFiles : IFontResolver
	{
		const string Folder = "/usr/share/fonts/truetype/dejavu/";

		public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
		{
			return new FontResolverInfo("DejaVuSans");
		}

		public byte[] GetFont(string faceName)
		{
			return File.ReadAllBytes(Folder + faceName + ".ttf");
		}
	}
}
