using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Lib;
using Microsoft.Reporting.WinForms;
using ralroLin;
using Tests;
using Xunit;

/// <summary>
/// Printing (issue 6): frmPrint_Preview's printer/PDF choice in zINI/zConfig.ini [Printer], and the
/// preview-to-PDF path through zRDLC. Runs in a folder of its own (the program's paths are relative to
/// the current folder). Needs a printer queue: the CUPS PDF printer of the README setup.
/// </summary>
[Collection("alone")]
public class PrintTests : IDisposable
{
    readonly string cwd = Environment.CurrentDirectory;
    readonly string dir = Path.Combine(Path.GetTempPath(), "test_print");

    public PrintTests()
    {
        if (Directory.Exists(dir)) Directory.Delete(dir, true);
        Directory.CreateDirectory(dir);
        Environment.CurrentDirectory = dir;
    }

    public void Dispose()
    {
        Environment.CurrentDirectory = cwd;
        Directory.Delete(dir, true);
    }

    static T Find<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];

    [Fact]
    public void Printer_and_pdf_choice_is_there_again_on_the_next_preview()
    {
        string printer = zRDLC.Get_Printers().Last();

        var first = new frmPrint_Preview(false) { bitmap_page = new[] { new Bitmap(20, 30) } };
        Ui.Answer(() => first.ShowDialog(), (Action<Form>)(f =>
        {
            Find<ComboBox>(f, "cb_printer").SelectedItem = printer;
            Find<RadioButton>(f, "rb_pdf").Checked = true;
            Find<Button>(f, "bt_print").PerformClick();
        }));
        Assert.Equal(DialogResult.OK, first.DialogResult);
        Assert.Equal(printer, first.printer_name);
        Assert.True(first.print_pdf);

        string name = null; bool pdf = false, print = true;
        var next = new frmPrint_Preview(true) { bitmap_page = new[] { new Bitmap(30, 20) } };
        Ui.Answer(() => next.ShowDialog(), (Action<Form>)(f =>
        {
            name = Find<ComboBox>(f, "cb_printer").Text;
            pdf = Find<RadioButton>(f, "rb_pdf").Checked;
            print = Find<RadioButton>(f, "rb_print").Checked;
            f.Close();
        }));
        Assert.Equal(printer, name);
        Assert.True(pdf);
        Assert.False(print);
        Assert.False(next.DialogResult == DialogResult.OK);
    }

    [Fact]
    public void Preview_then_pdf_writes_the_previewed_page_at_the_chosen_path()
    {
        // a document as the screens build it: zRDLC.Init, "DataSet1", parameters, then the preview
        var rv = new ReportViewer();
        zRDLC.Init(rv, "", "./RDLC/estimate_doc.rdlc");
        var dt = new DataTable();
        foreach (string c in new[] { "idx", "name", "quantity", "price" }) dt.Columns.Add(c);
        dt.Rows.Add("1", "볼트 M8x20", "10", "1,500");
        rv.LocalReport.DataSources.Add(new ReportDataSource("DataSet1", dt));
        var pc = new ReportParameterCollection();
        pc.Add(new ReportParameter("sheet_name", "견 적 서"));
        pc.Add(new ReportParameter("url_logo", "file://" + new FileInfo("./IMG/null.png").FullName));
        rv.LocalReport.SetParameters(pc);
        rv.RefreshReport();

        var frm = new frmPrint_Preview(false);
        frm.bitmap_page = new[] { zRDLC.Save_Bitmap(rv) };
        string path = Path.Combine(dir, "견적서(1).pdf");
        Ui.Answer(() =>
        {
            if (frm.ShowDialog() != DialogResult.OK || !frm.print_pdf) return;
            string chosen = zRDLC.Save_PDF_Dialog("견적서(1)");
            if (chosen != null) zRDLC.Save_PDF(rv, chosen);
        },
        (Action<Form>)(f =>
        {
            // a printer is chosen for PDF too: the preview refuses an empty choice
            Find<ComboBox>(f, "cb_printer").SelectedIndex = 0;
            Find<RadioButton>(f, "rb_pdf").Checked = true;
            Find<Button>(f, "bt_print").PerformClick();
        }),
        path);

        byte[] pdf = File.ReadAllBytes(path);
        string text = Encoding.ASCII.GetString(pdf);
        Assert.StartsWith("%PDF-", text);
        Assert.Contains("/Count 1", text);
        Assert.Contains("/MediaBox [0 0 595.28 841.89]", text);   // A4 portrait, as zRDLC.Init set it
        // the page in the PDF is the previewed page: the same drawing of the document's values
        int s = text.IndexOf("stream\n") + 7, e = text.IndexOf("\nendstream");
        using (var page = new Bitmap(new MemoryStream(pdf, s, e - s)))
        {
            bool[] inPdf = Ink(page), inPreview = Ink(frm.bitmap_page[0]);
            int both = inPdf.Zip(inPreview, (a, b) => a && b).Count(x => x), any = inPdf.Zip(inPreview, (a, b) => a || b).Count(x => x);
            Assert.True(both > 50 && both > 0.8 * any, $"PDF page and preview share {both} of {any} inked cells");
        }
    }

    // which cells of a 105 x 148 grid (2 mm on A4) hold dark pixels
    static bool[] Ink(Bitmap b)
    {
        var ink = new bool[105 * 148];
        var data = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        var px = new byte[data.Stride * b.Height];
        System.Runtime.InteropServices.Marshal.Copy(data.Scan0, px, 0, px.Length);
        b.UnlockBits(data);
        for (int y = 0; y < b.Height; y++)
            for (int x = 0; x < b.Width; x++)
            {
                int i = y * data.Stride + x * 3;
                if (px[i] + px[i + 1] + px[i + 2] < 300) ink[y * 148 / b.Height * 105 + x * 105 / b.Width] = true;
            }
        return ink;
    }
}
