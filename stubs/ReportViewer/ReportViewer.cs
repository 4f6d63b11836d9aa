// Stand-in for Microsoft.Reporting.WinForms (the ReportViewer control's local report engine), written
// from this repository's callers (Lib/zRDLC.cs and the document screens' print handlers).
// It is NOT an RDLC renderer: it never reads the .rdlc file named by ReportPath. Render draws a plain
// page from what it is given (the report parameters and the rows of every data set, as text) with
// System.Drawing, at the page size and margins the DeviceInfo XML asks for:
//   "Image" -> the page as JPG/JPEG/PNG/BMP/GIF/TIFF bytes (DeviceInfo OutputFormat, default PNG)
//   "PDF"   -> a one-page PDF whose page is that drawing embedded as a JPEG image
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
                using (Bitmap page = DrawPage(setup, 150f))
                {
                    mimeType = "application/pdf";
                    fileNameExtension = "pdf";
                    return PdfWriter.OnePageJpeg(page, setup.PageWidthMm, setup.PageHeightMm);
                }
            }
            if (string.Equals(format, "Image", StringComparison.OrdinalIgnoreCase))
            {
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
                using (Bitmap page = DrawPage(setup, setup.Dpi))
                using (MemoryStream ms = new MemoryStream())
                {
                    page.Save(ms, imageFormat);
                    return ms.ToArray();
                }
            }
            throw new NotSupportedException("Rendering extension not supported: " + format);
        }

        // Draws the page: the parameters as "name: value" lines, then each data set as a table of its
        // columns and rows. Sizes are in millimetres on the page, scaled to the given resolution.
        internal Bitmap DrawPage(PageSetup setup, float dpi)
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
                        g.DrawString(name, title, Brushes.Black, new RectangleF(area.Left, y, area.Width, title.Height), clip);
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
                        g.DrawString(p.Name, head, Brushes.DimGray, new RectangleF(area.Left, y, labelW, lh), clip);
                        g.DrawString(value, body, Brushes.Black, new RectangleF(area.Left + labelW, y, valueW, lh), clip);
                        y += lh;
                    }
                    y = Math.Max(y, imageY);

                    foreach (ReportDataSource ds in DataSources)
                    {
                        DataTable dt = AsTable(ds.Value);
                        y += 2f;
                        if (y + lh > area.Bottom) return bmp;
                        g.DrawString(ds.Name ?? "", head, Brushes.Black, new RectangleF(area.Left, y, area.Width, lh), clip);
                        y += lh;
                        if (dt == null || dt.Columns.Count == 0) continue;

                        float colW = area.Width / dt.Columns.Count;
                        if (y + lh > area.Bottom) return bmp;
                        for (int c = 0; c < dt.Columns.Count; c++)
                            g.DrawString(dt.Columns[c].ColumnName, head, Brushes.Black,
                                new RectangleF(area.Left + c * colW, y, colW - 0.5f, lh), clip);
                        y += lh;
                        g.DrawLine(line, area.Left, y, area.Right, y);
                        foreach (DataRow r in dt.Rows)
                        {
                            if (r.RowState == DataRowState.Deleted) continue;
                            if (y + lh > area.Bottom) return bmp;
                            for (int c = 0; c < dt.Columns.Count; c++)
                                g.DrawString(Convert.ToString(r[c], CultureInfo.CurrentCulture), body, Brushes.Black,
                                    new RectangleF(area.Left + c * colW, y, colW - 0.5f, lh), clip);
                            y += lh;
                        }
                        g.DrawLine(line, area.Left, y, area.Right, y);
                    }
                }
            }
            return bmp;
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

    // Writes a minimal PDF 1.4 file: one page of the given size holding one JPEG image that fills it.
    internal static class PdfWriter
    {
        public static byte[] OnePageJpeg(Bitmap page, float widthMm, float heightMm)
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

            string w = (widthMm * 72f / 25.4f).ToString("0.##", CultureInfo.InvariantCulture);
            string h = (heightMm * 72f / 25.4f).ToString("0.##", CultureInfo.InvariantCulture);
            string content = "q " + w + " 0 0 " + h + " 0 0 cm /Im0 Do Q\n";

            MemoryStream ms = new MemoryStream();
            List<long> offsets = new List<long>();
            Action<string> write = s => { byte[] b = Encoding.ASCII.GetBytes(s); ms.Write(b, 0, b.Length); };

            write("%PDF-1.4\n");
            ms.Write(new byte[] { 0x25, 0xE2, 0xE3, 0xCF, 0xD3, 0x0A }, 0, 6);

            offsets.Add(ms.Position);
            write("1 0 obj\n<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
            offsets.Add(ms.Position);
            write("2 0 obj\n<< /Type /Pages /Kids [3 0 R] /Count 1 >>\nendobj\n");
            offsets.Add(ms.Position);
            write("3 0 obj\n<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + w + " " + h + "] " +
                  "/Resources << /XObject << /Im0 4 0 R >> >> /Contents 5 0 R >>\nendobj\n");
            offsets.Add(ms.Position);
            write("4 0 obj\n<< /Type /XObject /Subtype /Image /Width " + page.Width + " /Height " + page.Height +
                  " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpeg.Length + " >>\nstream\n");
            ms.Write(jpeg, 0, jpeg.Length);
            write("\nendstream\nendobj\n");
            offsets.Add(ms.Position);
            write("5 0 obj\n<< /Length " + Encoding.ASCII.GetByteCount(content) + " >>\nstream\n" + content + "endstream\nendobj\n");

            long xref = ms.Position;
            StringBuilder sb = new StringBuilder();
            sb.Append("xref\n0 ").Append(offsets.Count + 1).Append('\n');
            sb.Append("0000000000 65535 f \n");
            foreach (long o in offsets) sb.Append(o.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            sb.Append("trailer\n<< /Size ").Append(offsets.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            write(sb.ToString());
            return ms.ToArray();
        }
    }
}
