/*
 * Prints a LocalReport by rendering it one page at a time into 300-dpi PNG bitmaps, then feeding
 * them in order to a PrintDocument whose PrintPage handler draws one bitmap per sheet. Rendering
 * and printing are separate passes: every page is held in memory before the print job starts, and
 * the bitmaps are disposed only after Print returns.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace Lib
{
    public static class zRDLC_Print
    {
        #region Print: LocalReport → 프린터
        // zRDLC.Print calls this as rv.LocalReport.Print(rv, PrintSize, PrintOffset).
        // size: the page in mm (PrintSize, already turned for landscape), offset: in 1/100 inch.
        // The pages are rendered as images at that size and sent to rv.PrinterSettings
        // (PrinterName, Copies, the paper, margins and orientation zRDLC.Init set).
        public static void Print(this LocalReport report, ReportViewer viewer, Size size, Point offset)
        {
            List<Bitmap> pages = new List<Bitmap>();
            // No exit condition here: the loop relies on Render giving null or no bytes once
            // StartPage passes the last page.
            for (int page = 1; ; page++)
            {
                // Margins are zero because placement comes from offset at draw time; at 300 dpi a
                // 210 x 297 mm page renders to about 2480 x 3508 pixels.
                string s = string.Format(@"<DeviceInfo>
                                        <OutputFormat>PNG</OutputFormat>
                                        <PageWidth>{0}mm</PageWidth>
                                        <PageHeight>{1}mm</PageHeight>
                                        <MarginTop>0cm</MarginTop>
                                        <MarginLeft>0cm</MarginLeft>
                                        <MarginRight>0cm</MarginRight>
                                        <MarginBottom>0cm</MarginBottom>
                                        <DpiX>300</DpiX>
                                        <DpiY>300</DpiY>
                                        <StartPage>{2}</StartPage>
                                    </DeviceInfo>", size.Width, size.Height, page);
                byte[] data = report.Render("Image", s);
                if (data == null || data.Length == 0) break;
                pages.Add(new Bitmap(new MemoryStream(data)));
            }
            // An empty report starts no print job.
            if (pages.Count == 0) return;

            int idx = 0;
            using (PrintDocument doc = new PrintDocument())
            {
                doc.PrinterSettings = viewer.PrinterSettings;
                doc.DefaultPageSettings = viewer.PrinterSettings.DefaultPageSettings;
                // Prints without the progress dialog.
                doc.PrintController = new StandardPrintController();
                doc.DocumentName = string.IsNullOrEmpty(report.ReportPath) ? "report" : Path.GetFileNameWithoutExtension(report.ReportPath);
                doc.PrintPage += (sender, e) =>
                {
                    // 1/100 inch, the unit of the printer's Graphics
                    e.Graphics.PageUnit = GraphicsUnit.Display;
                    // Dividing mm by 0.254 gives hundredths of an inch: 210 mm becomes about
                    // 826.8, so the bitmap fills the page size whatever its pixel count.
                    e.Graphics.DrawImage(pages[idx], new RectangleF(offset.X, offset.Y, size.Width / 0.254f, size.Height / 0.254f));
                    idx++;
                    e.HasMorePages = idx < pages.Count;
                };
                doc.Print();
            }
            // Freed only here, since PrintPage reads them during Print.
            foreach (Bitmap b in pages) b.Dispose();
        }
        #endregion
    }
}
