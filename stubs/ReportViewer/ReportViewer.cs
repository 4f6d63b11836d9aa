// Stand-in for Microsoft.Reporting.WinForms (the ReportViewer control's local report engine), written
// from this repository's callers (Lib/zRDLC.cs and the document screens' print handlers).
// It is NOT an RDLC renderer: it never reads the .rdlc file named by ReportPath. Render draws a plain
// page from what it is given (the report parameters and the rows of every data set, as text) with
// System.Drawing, at the page size and margins the DeviceInfo XML asks for:
//   "Image" -> the page as JPG/JPEG/PNG/BMP/GIF/TIFF bytes (DeviceInfo OutputFormat, default PNG)
//   "PDF"   -> a one-page PDF whose page is that drawing embedded as a JPEG image, with its texts
//              laid over it as invisible (searchable) text
// Text that does not fit on one page is cut off (callers already split long documents into one viewer
// per page). The viewer is headless (callers never put it on a form).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Imitates the local report engine of the ReportViewer control: SetParameters and DataSources
    /// gather the input on LocalReport, and Render turns the DeviceInfo into a PageSetup, draws one
    /// page with DrawPage and hands it to PdfWriter when PDF is asked for. ProcessingMode is stored
    /// but never read, so Remote gives the same local drawing here, where the real control then
    /// renders through its ServerReport.
    /// </summary>
    public enum ProcessingMode
    {
        Local = 0,
        Remote = 1
    }

    public sealed class Warning
    {
        public string Code { get; internal set; }
        public string Message { get; internal set; }
    }

    public sealed class ReportParameter
    {
        public ReportParameter() { Values = new List<string>(); }
        public ReportParameter(string name) : this() { Name = name; }
        public ReportParameter(string name, string value) : this(name) { Values.Add(value); }

        public string Name { get; set; }
        public List<string> Values { get; private set; }
    }

    public sealed class ReportParameterCollection : Collection<ReportParameter>
    {
    }

    public sealed class ReportDataSource
    {
        public ReportDataSource() { }
        public ReportDataSource(string name) { Name = name; }
        public ReportDataSource(string name, object dataSourceValue) { Name = name; Value = dataSourceValue; }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public sealed class ReportViewer : IDisposable
    {
        public ReportViewer()
        {
            LocalReport = new LocalReport();
            PrinterSettings = new PrinterSettings();
            ProcessingMode = ProcessingMode.Local;
        }

        public LocalReport LocalReport { get; private set; }
        public PrinterSettings PrinterSettings { get; set; }
        public ProcessingMode ProcessingMode { get; set; }
        public PageSettings PageSettings { get; private set; }

        public void SetPageSettings(PageSettings pageSettings)
        {
            PageSettings = pageSettings;
        }

        // The real control lays the report out for its on-screen view; headless, there is nothing to show.
        public void RefreshReport()
        {
        }

        /// <summary>
        /// Does nothing here, and this viewer is no control at all, whereas the real ReportViewer
        /// is a WinForms control whose Dispose releases the control and its resources.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public sealed class LocalReport
    {
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        public string ReportPath { get; set; }
        public ReportDataSourceCollection DataSources { get; private set; }
        public bool EnableExternalImages { get; set; }

        /// <summary>
        /// Accepts any name. The real LocalReport checks each parameter against those the report
        /// definition declares and throws for one it does not define. Here an undeclared name is
        /// kept and drawn on the page like any other.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                int i = this.parameters.FindIndex(x => x.Name == p.Name);
                if (i >= 0) this.parameters[i] = p;
                else this.parameters.Add(p);
            }
        }

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }

        public byte[] Render(string format, string deviceInfo)
        {
            string mimeType, encoding, extension;
            string[] streams;
            Warning[] warnings;
            return Render(format, deviceInfo, out mimeType, out encoding, out extension, out streams, out warnings);
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
                             out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            encoding = null;
            streams = new string[0];
            warnings = new Warning[0];
            PageSetup setup = PageSetup.Parse(deviceInfo);
            // The drawing is one page: asking for a later page gives no bytes, as past the report's end.
            if (setup.StartPage > 1)
            {
                mimeType = null;
                fileNameExtension = null;
                return new byte[0];
            }

            if (string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
            {
                List<TextRun> runs = new List<TextRun>();
                using (Bitmap page = DrawPage(setup, 150f, runs))
                {
                    mimeType = "application/pdf";
                    fileNameExtension = "pdf";
                    return PdfWriter.OnePage(page, runs, setup.PageWidthMm, setup.PageHeightMm);
                }
            }
            if (string.Equals(format, "Image", StringComparison.OrdinalIgnoreCase))
            {
                // Without an OutputFormat this gives PNG, where the real Image extension gives
                // TIFF. EMF and EMFPLUS, which the real engine also writes, fall to the default
                // case and throw here.
                string fmt = (setup.OutputFormat ?? "PNG").ToUpperInvariant();
                ImageFormat imageFormat;
                switch (fmt)
                {
                    case "JPG":
                    case "JPEG": imageFormat = ImageFormat.Jpeg; mimeType = "image/jpeg"; fileNameExtension = "jpg"; break;
                    case "BMP": imageFormat = ImageFormat.Bmp; mimeType = "image/bmp"; fileNameExtension = "bmp"; break;
                    case "GIF": imageFormat = ImageFormat.Gif; mimeType = "image/gif"; fileNameExtension = "gif"; break;
                    case "TIF":
                    case "TIFF": imageFormat = ImageFormat.Tiff; mimeType = "image/tiff"; fileNameExtension = "tif"; break;
                    case "PNG": imageFormat = ImageFormat.Png; mimeType = "image/png"; fileNameExtension = "png"; break;
                    default: throw new NotSupportedException("Image OutputFormat not supported: " + setup.OutputFormat);
                }
                using (Bitmap page = DrawPage(setup, setup.Dpi, null))
                using (MemoryStream ms = new MemoryStream())
                {
                    page.Save(ms, imageFormat);
                    return ms.ToArray();
                }
            }
            // Only PDF and Image are drawn. The real local engine also renders the Excel and Word
            // formats (EXCEL, EXCELOPENXML, WORD, WORDOPENXML), which all throw here.
            throw new NotSupportedException("Rendering extension not supported: " + format);
        }

        // Draws the page: the parameters as "name: value" lines, then each data set as a table of its
        // columns and rows. Sizes are in millimetres on the page, scaled to the given resolution.
        // runs, when given, receives each text drawn with its place (mm from the page's top left).
        internal Bitmap DrawPage(PageSetup setup, float dpi, List<TextRun> runs)
        {
            float pxPerMm = dpi / 25.4f;
            int w = Math.Max(1, (int)Math.Round(setup.PageWidthMm * pxPerMm));
            int h = Math.Max(1, (int)Math.Round(setup.PageHeightMm * pxPerMm));
            Bitmap bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb);
            bmp.SetResolution(dpi, dpi);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                // World units are millimetres (a scale transform: libgdiplus draws no text in Millimeter page units).
                g.ScaleTransform(pxPerMm, pxPerMm);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

                RectangleF area = new RectangleF(setup.MarginLeftMm, setup.MarginTopMm,
                    setup.PageWidthMm - setup.MarginLeftMm - setup.MarginRightMm,
                    setup.PageHeightMm - setup.MarginTopMm - setup.MarginBottomMm);
                // Zero margins are what the callers pass; keep the text off the paper's edge anyway.
                area.Inflate(-8f, -8f);
                if (area.Width <= 0 || area.Height <= 0) return bmp;

                using (Font title = new Font(FontFamily.GenericSansSerif, 4.2f, FontStyle.Bold, GraphicsUnit.Pixel))
                using (Font body = new Font(FontFamily.GenericSansSerif, 2.6f, FontStyle.Regular, GraphicsUnit.Pixel))
                using (Font head = new Font(FontFamily.GenericSansSerif, 2.6f, FontStyle.Bold, GraphicsUnit.Pixel))
                using (StringFormat clip = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter })
                using (Pen line = new Pen(Color.Gray, 0.2f))
                {
                    float y = area.Top;
                    string name = string.IsNullOrEmpty(ReportPath) ? "" : Path.GetFileNameWithoutExtension(ReportPath);
                    if (name.Length > 0)
                    {
                        DrawText(g, runs, name, title, Brushes.Black, new RectangleF(area.Left, y, area.Width, title.Height), clip);
                        y += title.GetHeight(g) + 2f;
                    }

                    float lh = body.GetHeight(g) + 0.6f;
                    float labelW = Math.Min(45f, area.Width / 3f);
                    // External images (file:// parameter values, e.g. a logo or seal) are drawn down the
                    // right-hand side of the parameter lines when EnableExternalImages is on.
                    float imageW = 0f, imageY = y;
                    if (EnableExternalImages)
                    {
                        foreach (ReportParameter p in parameters)
                        {
                            string file = p.Values.Count > 0 ? LocalFile(p.Values[0]) : null;
                            if (file == null) continue;
                            imageW = Math.Min(35f, area.Width / 4f);
                            using (Image img = Image.FromFile(file))
                            {
                                if (imageY + imageW > area.Bottom) break;
                                float sc = Math.Min(imageW / img.Width, imageW / img.Height);
                                g.DrawImage(img, new RectangleF(area.Right - imageW + (imageW - img.Width * sc) / 2f,
                                    imageY + (imageW - img.Height * sc) / 2f, img.Width * sc, img.Height * sc));
                            }
                            imageY += imageW + 1f;
                        }
                    }
                    foreach (ReportParameter p in parameters)
                    {
                        if (y + lh > area.Bottom) return bmp;
                        string value = string.Join(", ", p.Values.ToArray());
                        float valueW = area.Width - labelW - (y < imageY ? imageW + 1f : 0f);
                        DrawText(g, runs, p.Name, head, Brushes.DimGray, new RectangleF(area.Left, y, labelW, lh), clip);
                        DrawText(g, runs, value, body, Brushes.Black, new RectangleF(area.Left + labelW, y, valueW, lh), clip);
                        y += lh;
                    }
                    y = Math.Max(y, imageY);

                    foreach (ReportDataSource ds in DataSources)
                    {
                        DataTable dt = AsTable(ds.Value);
                        y += 2f;
                        if (y + lh > area.Bottom) return bmp;
                        DrawText(g, runs, ds.Name ?? "", head, Brushes.Black, new RectangleF(area.Left, y, area.Width, lh), clip);
                        y += lh;
                        if (dt == null || dt.Columns.Count == 0) continue;

                        float colW = area.Width / dt.Columns.Count;
                        if (y + lh > area.Bottom) return bmp;
                        for (int c = 0; c < dt.Columns.Count; c++)
                            DrawText(g, runs, dt.Columns[c].ColumnName, head, Brushes.Black,
                                new RectangleF(area.Left + c * colW, y, colW - 0.5f, lh), clip);
                        y += lh;
                        g.DrawLine(line, area.Left, y, area.Right, y);
                        foreach (DataRow r in dt.Rows)
                        {
                            if (r.RowState == DataRowState.Deleted) continue;
                            if (y + lh > area.Bottom) return bmp;
                            for (int c = 0; c < dt.Columns.Count; c++)
                                DrawText(g, runs, Convert.ToString(r[c], CultureInfo.CurrentCulture), body, Brushes.Black,
                                    new RectangleF(area.Left + c * colW, y, colW - 0.5f, lh), clip);
                            y += lh;
                        }
                        g.DrawLine(line, area.Left, y, area.Right, y);
                    }
                }
            }
            return bmp;
        }

        private static void DrawText(Graphics g, List<TextRun> runs, string text, Font font, Brush brush, RectangleF r, StringFormat format)
        {
            g.DrawString(text, font, brush, r, format);
            if (runs != null && !string.IsNullOrEmpty(text))
                runs.Add(new TextRun { Text = text.Replace('\n', ' '), X = r.X, Y = r.Y, Size = font.Size });
        }

        // The path of an existing local file named by a file:// URL, or null.
        private static string LocalFile(string value)
        {
            Uri uri;
            if (string.IsNullOrEmpty(value) || !value.StartsWith("file:", StringComparison.OrdinalIgnoreCase)) return null;
            if (!Uri.TryCreate(value, UriKind.Absolute, out uri) || !uri.IsFile) return null;
            return File.Exists(uri.LocalPath) ? uri.LocalPath : null;
        }

        private static DataTable AsTable(object value)
        {
            if (value is DataTable) return (DataTable)value;
            if (value is DataView) return ((DataView)value).ToTable();
            if (value is DataSet && ((DataSet)value).Tables.Count > 0) return ((DataSet)value).Tables[0];
            return null;
        }
    }

    internal sealed class TextRun
    {
        public string Text;
        public float X, Y, Size;   // mm
    }

    // The DeviceInfo settings the renderer uses. Lengths accept mm, cm and in (a bare number is inches,
    // as in the report engine's own device info).
    internal sealed class PageSetup
    {
        public string OutputFormat;
        public float PageWidthMm = 210f, PageHeightMm = 297f;
        public float MarginTopMm, MarginLeftMm, MarginRightMm, MarginBottomMm;
        public float Dpi = 96f;
        public int StartPage;

        public static PageSetup Parse(string deviceInfo)
        {
            PageSetup s = new PageSetup();
            if (string.IsNullOrEmpty(deviceInfo)) return s;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(deviceInfo);
            XmlElement root = doc.DocumentElement;
            if (root == null) return s;
            foreach (XmlNode n in root.ChildNodes)
            {
                if (n.NodeType != XmlNodeType.Element) continue;
                string v = n.InnerText.Trim();
                switch (n.Name)
                {
                    case "OutputFormat": s.OutputFormat = v; break;
                    case "PageWidth": s.PageWidthMm = Length(v, s.PageWidthMm); break;
                    case "PageHeight": s.PageHeightMm = Length(v, s.PageHeightMm); break;
                    case "MarginTop": s.MarginTopMm = Length(v, 0f); break;
                    case "MarginLeft": s.MarginLeftMm = Length(v, 0f); break;
                    case "MarginRight": s.MarginRightMm = Length(v, 0f); break;
                    case "MarginBottom": s.MarginBottomMm = Length(v, 0f); break;
                    case "StartPage":
                        int sp;
                        if (int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out sp)) s.StartPage = sp;
                        break;
                    // DpiX and DpiY set one resolution for both axes, with the later element
                    // winning. The real Image extension keeps the horizontal and vertical
                    // resolutions apart.
                    case "DpiX":
                    case "DpiY":
                        float dpi;
                        if (float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out dpi) && dpi > 0) s.Dpi = dpi;
                        break;
                }
            }
            if (s.PageWidthMm <= 0) s.PageWidthMm = 210f;
            if (s.PageHeightMm <= 0) s.PageHeightMm = 297f;
            return s;
        }

        private static float Length(string v, float fallback)
        {
            string unit = "in";
            string num = v.ToLowerInvariant();
            foreach (string u in new[] { "mm", "cm", "in", "pt", "pc" })
                if (num.EndsWith(u)) { unit = u; num = num.Substring(0, num.Length - u.Length).Trim(); break; }
            float f;
            if (!float.TryParse(num, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) return fallback;
            switch (unit)
            {
                case "mm": return f;
                case "cm": return f * 10f;
                case "pt": return f * 25.4f / 72f;
                case "pc": return f * 25.4f / 6f;
                default: return f * 25.4f;
            }
        }
    }

    // Writes a minimal PDF 1.4 file: one page of the given size holding the drawing as one JPEG image
    // that fills it, and over it the same texts as invisible text (render mode 3), so that the PDF's text
    // can be searched and copied. The text uses the standard Korean CID font HYGoThic-Medium (not
    // embedded) with the UniKS-UCS2-H encoding (UCS-2 codes), and a ToUnicode map for extraction.
    internal static class PdfWriter
    {
        public static byte[] OnePage(Bitmap page, List<TextRun> runs, float widthMm, float heightMm)
        {
            byte[] jpeg;
            using (MemoryStream js = new MemoryStream())
            {
                ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
                using (EncoderParameters ep = new EncoderParameters(1))
                {
                    ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 90L);
                    page.Save(js, codec, ep);
                }
                jpeg = js.ToArray();
            }

            float ptPerMm = 72f / 25.4f;
            string w = Num(widthMm * ptPerMm), h = Num(heightMm * ptPerMm);
            StringBuilder content = new StringBuilder();
            content.Append("q ").Append(w).Append(" 0 0 ").Append(h).Append(" 0 0 cm /Im0 Do Q\n");
            if (runs.Count > 0)
            {
                content.Append("BT 3 Tr\n");
                foreach (TextRun r in runs)
                {
                    content.Append("/F1 ").Append(Num(r.Size * ptPerMm)).Append(" Tf 1 0 0 1 ")
                           .Append(Num(r.X * ptPerMm)).Append(' ').Append(Num((heightMm - r.Y - r.Size) * ptPerMm)).Append(" Tm <");
                    foreach (char c in r.Text) content.Append(((int)c).ToString("X4"));
                    content.Append("> Tj\n");
                }
                content.Append("ET\n");
            }

            StringBuilder toUnicode = new StringBuilder();
            toUnicode.Append("/CIDInit /ProcSet findresource begin 12 dict begin begincmap\n")
                     .Append("/CIDSystemInfo << /Registry (Adobe) /Ordering (UCS) /Supplement 0 >> def\n")
                     .Append("/CMapName /Adobe-Identity-UCS def /CMapType 2 def\n")
                     .Append("1 begincodespacerange <0000> <FFFF> endcodespacerange\n");
            for (int block = 0; block < 256; block += 100)
            {
                int n = Math.Min(100, 256 - block);
                toUnicode.Append(n).Append(" beginbfrange\n");
                for (int hi = block; hi < block + n; hi++)
                    toUnicode.Append('<').Append((hi << 8).ToString("X4")).Append("> <").Append(((hi << 8) | 0xFF).ToString("X4"))
                             .Append("> <").Append((hi << 8).ToString("X4")).Append(">\n");
                toUnicode.Append("endbfrange\n");
            }
            toUnicode.Append("endcmap CMapName currentdict /CMap defineresource pop end end\n");

            MemoryStream ms = new MemoryStream();
            List<long> offsets = new List<long>();
            Action<string> write = str => { byte[] b = Encoding.ASCII.GetBytes(str); ms.Write(b, 0, b.Length); };
            Action<string> obj = body => { offsets.Add(ms.Position); write(offsets.Count + " 0 obj\n" + body + "\nendobj\n"); };
            Action<string> stream = text => obj("<< /Length " + Encoding.ASCII.GetByteCount(text) + " >>\nstream\n" + text + "endstream");

            write("%PDF-1.4\n");
            ms.Write(new byte[] { 0x25, 0xE2, 0xE3, 0xCF, 0xD3, 0x0A }, 0, 6);

            obj("<< /Type /Catalog /Pages 2 0 R >>");                                                     // 1
            obj("<< /Type /Pages /Kids [3 0 R] /Count 1 >>");                                             // 2
            obj("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + w + " " + h + "] " +                      // 3
                "/Resources << /XObject << /Im0 4 0 R >> /Font << /F1 6 0 R >> >> /Contents 5 0 R >>");
            offsets.Add(ms.Position);                                                                     // 4
            write("4 0 obj\n<< /Type /XObject /Subtype /Image /Width " + page.Width + " /Height " + page.Height +
                  " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpeg.Length + " >>\nstream\n");
            ms.Write(jpeg, 0, jpeg.Length);
            write("\nendstream\nendobj\n");
            stream(content.ToString());                                                                   // 5
            obj("<< /Type /Font /Subtype /Type0 /BaseFont /HYGoThic-Medium /Encoding /UniKS-UCS2-H " +    // 6
                "/DescendantFonts [7 0 R] /ToUnicode 9 0 R >>");
            obj("<< /Type /Font /Subtype /CIDFontType0 /BaseFont /HYGoThic-Medium " +                     // 7
                "/CIDSystemInfo << /Registry (Adobe) /Ordering (Korea1) /Supplement 1 >> /FontDescriptor 8 0 R /DW 1000 >>");
            obj("<< /Type /FontDescriptor /FontName /HYGoThic-Medium /Flags 6 /FontBBox [-6 -145 1003 880] " + // 8
                "/ItalicAngle 0 /Ascent 880 /Descent -120 /CapHeight 880 /StemV 93 >>");
            stream(toUnicode.ToString());                                                                 // 9

            long xref = ms.Position;
            StringBuilder sb = new StringBuilder();
            sb.Append("xref\n0 ").Append(offsets.Count + 1).Append('\n');
            sb.Append("0000000000 65535 f \n");
            foreach (long o in offsets) sb.Append(o.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            sb.Append("trailer\n<< /Size ").Append(offsets.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            write(sb.ToString());
            return ms.ToArray();
        }

        private static string Num(float f)
        {
            return f.ToString("0.##", CultureInfo.InvariantCulture);
        }
    }
}
