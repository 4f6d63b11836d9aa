using System;
using System.Data;
using System.Windows.Forms;
using ralroLin;
using Tests;
using Xunit;

public class InvoiceTests : IDisposable
{
    const string db = "test_sales_invoice";
    readonly frm_invoice frm;

    public InvoiceTests() { frm = Sales.Open<frm_invoice>(db, "invoice"); }
    public void Dispose() { Sales.Close(db); }

    [Fact]
    public void Debug()
    {
        Sales.Get<TabControl>(frm, "tabControl").SelectedIndex = 1;
        Ui.Pump(200);
        var b = Sales.Get<Button>(frm, "bt_invoice");
        var n = Sales.Get<Button>(frm, "bt_new");
        Console.WriteLine($"inv vis={b.Visible} loc={b.Location} parent={b.Parent?.Name} new loc={n.Location} vis={n.Visible} form size={frm.Size}");
        foreach (Control c in frm.Controls) if (c.Bounds.IntersectsWith(b.Bounds)) Console.WriteLine($" {c.Name} {c.Bounds} vis={c.Visible} idx={frm.Controls.GetChildIndex(c)}");
    }
}
