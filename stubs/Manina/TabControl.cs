// Stand-in for Manina.Windows.Forms (the TabControl and Tab of the main window's screen tabs).
// No registry serves that library here; this holds only what the program uses: a tab strip whose
// Tab holds a screen, Tabs.Add/Remove/Contains, the selected tab, and Invalidate(Rectangle)
// inherited from Control.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Manina.Windows.Forms
{
    public class Tab : Control
    {
    }

    public class TabControl : Control
    {
        const int strip_height = 30;
        readonly Panel page = new Panel();
        Tab selected;

        public TabCollection Tabs { get; }
        public event EventHandler PageChanged;

        public TabControl()
        {
            Tabs = new TabCollection(this);
            Controls.Add(page);
            DoubleBuffered = true;
        }

        public Tab SelectedTab
        {
            get { return selected; }
            set
            {
                if (value != null && !Tabs.Contains(value)) return;
                if (selected == value) return;
                selected = value;
                // every tab stays in place and laid out; the selected one is shown on top
                if (selected != null) selected.BringToFront();
                Invalidate();
                PageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        Rectangle header(int i)
        {
            int x = 0;
            for (int k = 0; k < i; k++) x += header_width(Tabs[k]);
            return new Rectangle(x, 0, header_width(Tabs[i]), strip_height);
        }

        int header_width(Tab t)
        {
            return TextRenderer.MeasureText(t.Text, Font).Width + 24;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            page.SetBounds(0, strip_height, Width, Math.Max(0, Height - strip_height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < Tabs.Count; i++)
            {
                Rectangle r = header(i);
                bool sel = Tabs[i] == selected;
                using (Brush b = new SolidBrush(sel ? Color.White : SystemColors.Control)) e.Graphics.FillRectangle(b, r);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                TextRenderer.DrawText(e.Graphics, Tabs[i].Text, Font, r, sel ? Color.Black : Color.DimGray,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < Tabs.Count; i++)
                if (header(i).Contains(e.Location)) { SelectedTab = Tabs[i]; return; }
        }

        public class TabCollection : Collection<Tab>
        {
            readonly TabControl owner;
            internal TabCollection(TabControl owner) { this.owner = owner; }

            protected override void InsertItem(int index, Tab item)
            {
                base.InsertItem(index, item);
                item.Dock = DockStyle.Fill;
                owner.page.Controls.Add(item);
                item.SendToBack();
                if (owner.selected == null) owner.SelectedTab = item;
                owner.Invalidate();
            }

            protected override void RemoveItem(int index)
            {
                Tab t = this[index];
                base.RemoveItem(index);
                owner.page.Controls.Remove(t);
                if (owner.selected == t) owner.SelectedTab = Count > 0 ? this[Math.Min(index, Count - 1)] : null;
                owner.Invalidate();
            }
        }
    }
}
