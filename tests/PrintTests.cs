using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Lib;
using ralroLin;
using Tests;
using Xunit;

/// <summary>
/// Printing: frmPrint_Preview's printer/PDF choice in zINI/zConfig.ini [Printer], and the
/// preview-to-PDF path through the estimate screen's print handler. Runs in a folder of its own (the
/// program's paths are relative to the current folder). Needs a printer queue (a CUPS PDF printer).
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
    }

    [Fact]
    public void Estimate_preview_then_pdf_holds_the_estimate()
    {
        const string db = "test_print_estimate";
        var frm = Erp.Open<frm_estimate>(db, "estimate", Seed.Sales);
        try
        {
            Erp.Click(frm, "zbt_new_Click");
            Erp.AddItems(frm, 1, 0);
            Erp.EditCell(Erp.Get<BrightIdeasSoftware.FastDataListView>(frm, "fdl1"), 0, "quantity", "12");
            Erp.Type(frm, "ztb_customers", "가나상사");
            Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click"));
            Ui.Pump(100);
            Erp.Pick(frm.dlv_sel, 0);
            string key = Erp.Get<zTEXTBOX>(frm, "ztb_pkey").T;

            string path = Path.Combine(dir, "견적서.pdf");
            Bitmap[] preview = null;
            Ui.Answer(() => Erp.Click(frm, "bt_print_Click"), (Action<Form>)(f =>
            {
                preview = ((frmPrint_Preview)f).bitmap_page;
                // a printer is chosen for PDF too: the preview refuses an empty choice
                Find<ComboBox>(f, "cb_printer").SelectedIndex = 0;
                Find<RadioButton>(f, "rb_pdf").Checked = true;
                Find<Button>(f, "bt_print").PerformClick();
            }), path);

            Assert.Single(preview);
            Assert.NotNull(preview[0]);
            string pdf = File.ReadAllText(path, Encoding.ASCII);
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("/Count 1", pdf);
            Assert.Contains("/MediaBox [0 0 595.28 841.89]", pdf);   // A4 portrait
            // the estimate's values, in the page's text
            foreach (string value in new[] { "견 적 서", key, "가나상사", "12", "(주)테스트전자" })
                Assert.Contains("<" + Hex(value) + ">", pdf);
            Assert.Contains(Hex("볼트 M8"), pdf);
        }
        finally { Erp.Close(db); }
    }

    // a text as the PDF's text layer writes it: UCS-2 codes in hex
    static string Hex(string text) => string.Concat(text.Select(c => ((int)c).ToString("X4")));
}
