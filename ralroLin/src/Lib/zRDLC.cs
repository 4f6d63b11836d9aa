/*
 * Drives Microsoft Reporting ReportViewer controls through static members. Init loads a report
 * definition, clears its data sources and applies printer, paper, orientation and copy settings,
 * then keeps the viewer in reportViewer and the page size in PrintSize. The Print and Save
 * overloads without a viewer argument use that stored viewer. The image, PDF and Word exports size
 * their pages from PrintSize in millimetres, so Init must run first; until then PrintSize is 0 by
 * 0. The dialog helpers only return a chosen path, which callers pass to the matching Save method.
 */
using Lib;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace Lib
{
    public class zRDLC
    {
        /// <summary>
        /// Default viewer for the overloads without a viewer argument; replaced by whichever viewer
        /// Init last accepted.
        /// </summary>
        public static Microsoft.Reporting.WinForms.ReportViewer reportViewer = new ReportViewer();
        /// <summary>
        /// Page size in millimetres from the last Init, already swapped for landscape; the export
        /// device info strings and Print both read it.
        /// </summary>
        private static Size PrintSize = new Size(0, 0);
        /// <summary>
        /// Overwritten by every Print call, so an offset does not carry over between calls.
        /// </summary>
        private static Point PrintOffset = new Point(0, 0);

        private void ex()
        {

        }

        #region Print
        /// <summary>
        /// Prints the stored viewer with PrintSize and a zero offset through LocalReport.Print.
        /// </summary>
        public static void Print()
        {
            PrintOffset = new Point(0, 0);
            reportViewer.LocalReport.Print(reportViewer, PrintSize, PrintOffset);
        }

        /// <summary>
        /// Same, but keeps the given offset in PrintOffset and passes it along with PrintSize.
        /// </summary>
        public static void Print(Point offset)
        {
            PrintOffset = offset;
            reportViewer.LocalReport.Print(reportViewer, PrintSize, PrintOffset);
        }

        /// <summary>
        /// Prints the passed viewer but still uses PrintSize from the last Init, not anything read
        /// from this viewer.
        /// </summary>
        public static void Print(ReportViewer report)
        {
            PrintOffset = new Point(0, 0);
            report.LocalReport.Print(report, PrintSize, PrintOffset);
        }

        public static void Print(ReportViewer report, Point offset)
        {
            PrintOffset = offset;
            report.LocalReport.Print(report, PrintSize, PrintOffset);
        }
        #endregion

        #region Init
        /// <summary>
        /// Lists the names in PrinterSettings.InstalledPrinters, returning null instead of an empty
        /// array when none are installed.
        /// </summary>
        public static string[] Get_Printers()
        {
            List<string> ls = new List<string>();
            foreach (string fPrinterName in PrinterSettings.InstalledPrinters)
            {
                ls.Add(fPrinterName);
            }
            if (ls.Count == 0)
                return null;
            else
                return ls.ToArray();
        }

        /// <summary>
        /// Collects the paper sizes reported for the named printer; null when the list is empty, so
        /// callers must check before iterating.
        /// </summary>
        public static PaperSize[] Get_Paper(string PrinterName)
        {
            PrinterSettings ps = new PrinterSettings();
            ps.PrinterName = PrinterName;
            PageSettings p = new PageSettings(ps);
            List<PaperSize> ls = new List<PaperSize>();
            foreach (PaperSize s in ps.PaperSizes)
            {
                ls.Add(s);
            }
            if (ls.Count == 0)
                return null;
            else
                return ls.ToArray();
        }

        #region Init: 리포트, 프린트 설정
        /// <summary>
        /// Convenience overloads that fill omitted settings with an empty printer name, 210 x 297
        /// mm (A4) paper, portrait and one copy, then forward to the full Init.
        /// </summary>
        public static void Init(ReportViewer sender, string report_path)
        {
            Init(sender, "", new Size(210, 297), false, 1, report_path);
        }

        public static void Init(ReportViewer sender, string printer_name, string report_path)
        {
            Init(sender, printer_name, new Size(210, 297), false, 1, report_path);
        }

        public static void Init(ReportViewer sender, string printer_name, bool land_scape, string report_path)
        {
            Init(sender, printer_name, new Size(210, 297), land_scape, 1, report_path);
        }

        public static void Init(ReportViewer sender, string printer_name, int copies, string report_path)
        {
            Init(sender, printer_name, new Size(210, 297), false, (short)copies, report_path);
        }

        public static void Init(ReportViewer sender, string printer_name, bool land_scape, int copies, string report_path)
        {
            Init(sender, printer_name, new Size(210, 297), land_scape, (short)copies, report_path);
        }

        public static void Init(ReportViewer sender, string printer_name, Size paper_size, string report_path)
        {
            Init(sender, printer_name, paper_size, false, 1, report_path);
        }

        public static void Init(ReportViewer sender, string printer_name, Size paper_size, int copies, string report_path)
        {
            Init(sender, printer_name, paper_size, false, (short)copies, report_path);
        }

        /// <summary>
        /// These overloads pass the stored reportViewer, so they reconfigure whichever viewer the
        /// last Init accepted.
        /// </summary>
        public static void Init(string report_path)
        {
            Init(reportViewer, "", new Size(210, 297), false, 1, report_path);
        }

        public static void Init(string printer_name, string report_path)
        {
            Init(reportViewer, printer_name, new Size(210, 297), false, 1, report_path);
        }

        public static void Init(string printer_name, bool land_scape, string report_path)
        {
            Init(reportViewer, printer_name, new Size(210, 297), land_scape, 1, report_path);
        }

        public static void Init(string printer_name, int copies, string report_path)
        {
            Init(reportViewer, printer_name, new Size(210, 297), false, (short)copies, report_path);
        }

        public static void Init(string printer_name, bool land_scape, int copies, string report_path)
        {
            Init(reportViewer, printer_name, new Size(210, 297), land_scape, (short)copies, report_path);
        }

        public static void Init(string printer_name, Size paper_size, string report_path)
        {
            Init(reportViewer, printer_name, paper_size, false, 1, report_path);
        }

        public static void Init(string printer_name, Size paper_size, int copies, string report_path)
        {
            Init(reportViewer, printer_name, paper_size, false, (short)copies, report_path);
        }
        
        /// <summary>
        /// Full setup. A null viewer or an empty report path leaves everything unchanged, and
        /// copies below 1 become 1.
        /// </summary>
        public static void Init(ReportViewer report, string printer_name, Size size, bool landscape, short copies, string report_path)
        {
            if (report == null) return;
            if (copies < 1) copies = 1;
            if (report_path.Length == 0) return;

            // The viewer is stored before the size check, so a zero-sized call still changes which
            // viewer the parameterless methods use, even though it returns early.
            reportViewer = report;
            // Converts millimetres to the hundredths of an inch that PaperSize takes: 210 / 0.254
            // truncates to 826 and 297 / 0.254 to 1169. A zero width or height gives 0 and stops
            // here.
            int s1 = (int)(size.Width / 0.254);
            int s2 = (int)(size.Height / 0.254);
            if (s1 == 0 || s2 == 0)
                return;

            report.LocalReport.ReportPath = report_path;
            // Existing data sources are removed, so report data must be added after Init.
            report.LocalReport.DataSources.Clear();
            report.LocalReport.EnableExternalImages = true;
            // Only PrintSize is swapped for landscape; the printer paper keeps its portrait
            // dimensions, and the Landscape flag rotates it.
            if (landscape == false)
                PrintSize = size;
            else
                PrintSize = new Size(size.Height, size.Width);

            report.PrinterSettings.PrinterName = printer_name;
            report.PrinterSettings.DefaultPageSettings.PaperSize = new PaperSize("", s1, s2);
            // Margins are zero here and in every export device info string, so the report layout
            // fills the whole page.
            report.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            report.PrinterSettings.DefaultPageSettings.Landscape = landscape;
            report.PrinterSettings.Copies = copies;
            report.RefreshReport();
        }
        /// <summary>
        /// Looks up a paper by name in Get_Paper(printer_name), then applies a fixed 157 by 78
        /// paper size, zero margins, the landscape flag and the copy count to the viewer's printer
        /// settings and page setup before refreshing.
        /// </summary>
        private static void Init(ReportViewer report, string printer_name, string paper_size, bool landscape, short copies, string report_path)
        {
            PaperSize p = null;
            report.LocalReport.ReportPath = report_path;
            report.LocalReport.DataSources.Clear();
            report.LocalReport.EnableExternalImages = true;

            foreach (PaperSize p_tmp in Get_Paper(printer_name))
            {
                if (p_tmp.PaperName == paper_size)
                {
                    p = p_tmp;
                    break;
                }
            }

            PageSettings pageSettings = new PageSettings(report.PrinterSettings);
            pageSettings.PaperSize = new PaperSize("aa", 157, 78);
            pageSettings.Margins = new Margins(0, 0, 0, 0);
            pageSettings.Landscape = landscape;
            report.PrinterSettings.PrinterName = printer_name;
            report.PrinterSettings.DefaultPageSettings.PaperSize = pageSettings.PaperSize;
            report.PrinterSettings.DefaultPageSettings.Margins = pageSettings.Margins;
            report.PrinterSettings.DefaultPageSettings.Landscape = pageSettings.Landscape;
            report.PrinterSettings.Copies = copies;
            report.SetPageSettings(pageSettings);
            report.RefreshReport();
        }
        #endregion
        #endregion

        #region Save: JPG, PDF, Excel, Word
        public static bool Save_JPG(string file_name)
        {
            return Save_JPG(reportViewer, file_name);
        }

        /// <summary>
        /// Renders with the Image renderer at PrintSize in millimetres and decodes the bytes into a
        /// Bitmap. It then calls zFILE.file_delete(file_path) and writes the bitmap through
        /// zIMAGE.save at its own size. Any exception, including one from rendering, gives false.
        /// </summary>
        public static bool Save_JPG(ReportViewer report, string file_path)
        {
            try
            {
                string s = string.Format(@"<DeviceInfo>
                                        <OutputFormat>JPG</OutputFormat>  // EMF, JPEG, JPG, PNG
                                        <PageWidth>{0}mm</PageWidth>
                                        <PageHeight>{1}mm</PageHeight>
                                        <MarginTop>0cm</MarginTop>
                                        <MarginLeft>0cm</MarginLeft>
                                        <MarginRight>0cm</MarginRight>
                                        <MarginBottom>0cm</MarginBottom>
                                    </DeviceInfo>", PrintSize.Width, PrintSize.Height);


                byte[] file_data = report.LocalReport.Render("Image", s);
                MemoryStream ms = new MemoryStream(file_data);
                Bitmap img = new Bitmap(ms);
                zFILE.file_delete(file_path);
                zIMAGE.save(img, img.Size, false, false, file_path);
                img.Dispose();
                ms.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static string Save_JPG_Dialog(string name)
        {
            return Save_JPG_Dialog(name, false);
        }

        /// <summary>
        /// Returns the path picked in a save dialog limited to .jpg, or null if the dialog is not
        /// confirmed with OK. With date set, the suggested name gets the current date in
        /// parentheses as yyMMdd.
        /// </summary>
        public static string Save_JPG_Dialog(string name, bool date)
        {
            SaveFileDialog sd = new SaveFileDialog();
            sd.FileName = date ? name + "(" + DateTime.Now.ToString("yyMMdd") + ")" : name;
            sd.Filter = "JPG File(*.jpg)|*.jpg";
            if (sd.ShowDialog() != DialogResult.OK) return null;
            return sd.FileName;
        }

        public static bool Save_PDF(string file_name)
        {
            return Save_PDF(reportViewer, file_name);
        }

        /// <summary>
        /// Renders to PDF with PrintSize pages and zero margins, then writes the bytes to
        /// file_name, replacing any existing file; any failure gives false.
        /// </summary>
        public static bool Save_PDF(ReportViewer report, string file_name)
        {
            try
            {
                // Local processing is set so rendering uses the report definition loaded by Init.
                report.ProcessingMode = ProcessingMode.Local;
                Warning[] warnings;
                string[] streamIds;
                string mimeType = string.Empty;
                string encoding = string.Empty;
                string extension = string.Empty;

                string s = string.Format(@"<DeviceInfo>
                                        <OutputFormat>PDF</OutputFormat>
                                        <PageWidth>{0}mm</PageWidth>
                                        <PageHeight>{1}mm</PageHeight>
                                        <MarginTop>0cm</MarginTop>
                                        <MarginLeft>0cm</MarginLeft>
                                        <MarginRight>0cm</MarginRight>
                                        <MarginBottom>0cm</MarginBottom>
                                    </DeviceInfo>", PrintSize.Width, PrintSize.Height);

                byte[] file_data = report.LocalReport.Render("PDF", s, out mimeType, out encoding,
                                                                        out extension, out streamIds, out warnings);
                
                using (FileStream stream = new FileStream(file_name, FileMode.Create))
                {
                    stream.Write(file_data, 0, file_data.Length);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static string Save_PDF_Dialog(string name)
        {
            return Save_PDF_Dialog(name, false);
        }

        /// <summary>
        /// Same as the JPG dialog, filtered to .pdf.
        /// </summary>
        public static string Save_PDF_Dialog(string name, bool date)
        {
            SaveFileDialog sd = new SaveFileDialog();
            sd.FileName = date ? name + "(" + DateTime.Now.ToString("yyMMdd") + ")" : name;
            sd.Filter = "PDF File(*.pdf)|*.pdf";
            if (sd.ShowDialog() != DialogResult.OK) return null;
            return sd.FileName;
        }

        public static bool Save_Excel(string file_name)
        {
            return Save_Excel(reportViewer, file_name);
        }

        /// <summary>
        /// Passes null device info to the Excel renderer, so PrintSize and the margins do not apply
        /// to this export. The file at file_name is created or overwritten.
        /// </summary>
        public static bool Save_Excel(ReportViewer report, string file_name)
        {
            try
            {
                Warning[] warnings;
                string[] streamIds;
                string mimeType;
                string encoding;
                string extension;
                byte[] file_data = report.LocalReport.Render("Excel", null, out mimeType, out encoding, out extension, out streamIds, out warnings);
                FileStream sw = new FileStream(file_name, FileMode.Create);
                sw.Write(file_data, 0, file_data.Length);
                sw.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static string Save_Excel_Dialog(string name)
        {
            return Save_Excel_Dialog(name, false);
        }

        /// <summary>
        /// Same as the JPG dialog, filtered to .xls.
        /// </summary>
        public static string Save_Excel_Dialog(string name, bool date)
        {
            SaveFileDialog sd = new SaveFileDialog();
            sd.FileName = date ? name + "(" + DateTime.Now.ToString("yyMMdd") + ")" : name;
            sd.Filter = "XLS File(*.xls)|*.xls";
            if (sd.ShowDialog() != DialogResult.OK) return null;
            return sd.FileName;
        }

        /// <summary>
        /// Renders an image and returns a copy made with new Bitmap(src), so the result no longer
        /// depends on the MemoryStream closed here. The caller owns the returned bitmap and must
        /// dispose it; null on failure.
        /// </summary>
        public static Bitmap Save_Bitmap(ReportViewer report)
        {
            try
            {
                string s = string.Format(@"<DeviceInfo>
                                        <OutputFormat>JPG</OutputFormat>  // EMF, JPEG, JPG, PNG
                                        <PageWidth>{0}mm</PageWidth>
                                        <PageHeight>{1}mm</PageHeight>
                                        <MarginTop>0cm</MarginTop>
                                        <MarginLeft>0cm</MarginLeft>
                                        <MarginRight>0cm</MarginRight>
                                        <MarginBottom>0cm</MarginBottom>
                                    </DeviceInfo>", PrintSize.Width, PrintSize.Height);
                byte[] file_data = report.LocalReport.Render("Image", s);
                MemoryStream ms = new MemoryStream(file_data);
                Bitmap src = new Bitmap(ms);
                Bitmap img = new Bitmap(src);
                src.Dispose();
                ms.Close();
                return img;
            }
            catch
            {
                return null;
            }
        }

        public static void Save_CSV()
        {

        }

        /// <summary>
        /// Uses the WORD renderer with the same PrintSize-based device info as the PDF export and
        /// writes the result to file_name, overwriting any existing file.
        /// </summary>
        public static bool Save_Word(ReportViewer report, string file_name)
        {
            try
            {
                report.ProcessingMode = ProcessingMode.Local;
                Warning[] warnings;
                string[] streamIds;
                string mimeType = string.Empty;
                string encoding = string.Empty;
                string extension = string.Empty;

                string s = string.Format(@"<DeviceInfo>
                                        <OutputFormat>PDF</OutputFormat>
                                        <PageWidth>{0}mm</PageWidth>
                                        <PageHeight>{1}mm</PageHeight>
                                        <MarginTop>0cm</MarginTop>
                                        <MarginLeft>0cm</MarginLeft>
                                        <MarginRight>0cm</MarginRight>
                                        <MarginBottom>0cm</MarginBottom>
                                    </DeviceInfo>", PrintSize.Width, PrintSize.Height);

                byte[] file_data = report.LocalReport.Render("WORD", s, out mimeType, out encoding,
                                                                        out extension, out streamIds, out warnings);

                using (FileStream stream = new FileStream(file_name, FileMode.Create))
                {
                    stream.Write(file_data, 0, file_data.Length);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
