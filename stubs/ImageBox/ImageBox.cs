// Stand-in for Cyotek.Windows.Forms.ImageBox, written from this repository's callers (the photo
// thumbnails on the document screens, frmPrint_Preview and frmImgBox). It is a Control (with its own scroll bars) that
// shows an Image: SizeMode Fit scales it to the client area; otherwise it is shown at Zoom percent,
// centred when smaller than the view and with scroll bars when larger. A left-button drag pans; with
// AllowZoom the mouse wheel zooms around the pointer, without it the wheel scrolls.
// ZoomIn/ZoomOut step through fixed zoom levels, ZoomToFit picks the zoom that fits the image.
// Text is drawn as an overlay at TextAlign on a TextBackColor band.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Cyotek.Windows.Forms
{
    public enum ImageBoxSizeMode
    {
        Normal = 0,
        Fit = 1,
        Stretch = 2
    }

    /// <summary>
    /// Derives from Control and draws its own HScrollBar and VScrollBar, unlike Cyotek's ImageBox,
    /// which derives from a scrollable-control base class and scrolls through it.
    /// </summary>
    public class ImageBox : Control
    {
        private static readonly int[] ZoomLevels = { 7, 10, 15, 20, 25, 30, 50, 70, 100, 150, 200, 300, 400, 500, 600, 700, 800, 1200, 1600 };

        private Image image;
        private ImageBoxSizeMode sizeMode = ImageBoxSizeMode.Normal;
        private bool allowZoom = true;
        private bool autoPan = true;
        private int zoom = 100;
        private Point scroll;               // scroll position in zoomed-image pixels (Normal mode)
        private bool panning;
        private Point panStart;
        private Point panStartScroll;
        private ContentAlignment textAlign = ContentAlignment.MiddleCenter;
        private Color textBackColor = Color.Transparent;
        private readonly HScrollBar hbar = new HScrollBar();
        private readonly VScrollBar vbar = new VScrollBar();
        private bool layingOut;

        public ImageBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.White;
            hbar.Visible = vbar.Visible = false;
            hbar.Cursor = vbar.Cursor = Cursors.Default;
            hbar.Scroll += (s, e) => { scroll.X = e.NewValue; Invalidate(); };
            vbar.Scroll += (s, e) => { scroll.Y = e.NewValue; Invalidate(); };
            Controls.Add(hbar);
            Controls.Add(vbar);
        }

        public event EventHandler ImageChanged;
        public event EventHandler ZoomChanged;

        [DefaultValue(null)]
        public virtual Image Image
        {
            get { return image; }
            set
            {
                if (image == value) return;
                image = value;
                scroll = Point.Empty;
                UpdateScrollBars();
                Invalidate();
                if (ImageChanged != null) ImageChanged(this, EventArgs.Empty);
            }
        }

        [DefaultValue(ImageBoxSizeMode.Normal)]
        public ImageBoxSizeMode SizeMode
        {
            get { return sizeMode; }
            set { sizeMode = value; UpdateScrollBars(); Invalidate(); }
        }

        [DefaultValue(true)]
        public bool AllowZoom
        {
            get { return allowZoom; }
            set { allowZoom = value; }
        }

        [DefaultValue(true)]
        public bool AutoPan
        {
            get { return autoPan; }
            set { autoPan = value; }
        }

        [DefaultValue(100)]
        public int Zoom
        {
            get { return zoom; }
            set { Size v = ViewSize(); SetZoom(value, new Point(v.Width / 2, v.Height / 2)); }
        }

        [DefaultValue(ContentAlignment.MiddleCenter)]
        public ContentAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; Invalidate(); }
        }

        public Color TextBackColor
        {
            get { return textBackColor; }
            set { textBackColor = value; Invalidate(); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        public void ZoomIn()
        {
            if (sizeMode != ImageBoxSizeMode.Normal) return;
            foreach (int z in ZoomLevels)
                if (z > zoom) { Zoom = z; return; }
        }

        public void ZoomOut()
        {
            if (sizeMode != ImageBoxSizeMode.Normal) return;
            for (int i = ZoomLevels.Length - 1; i >= 0; i--)
                if (ZoomLevels[i] < zoom) { Zoom = ZoomLevels[i]; return; }
        }

        public void ZoomToFit()
        {
            if (image == null) return;
            Size cs = ClientSize;
            if (cs.Width <= 0 || cs.Height <= 0) return;
            double z = Math.Min((double)cs.Width / image.Width, (double)cs.Height / image.Height) * 100.0;
            zoom = Math.Max(1, (int)Math.Floor(z));
            scroll = Point.Empty;
            UpdateScrollBars();
            Invalidate();
            if (ZoomChanged != null) ZoomChanged(this, EventArgs.Empty);
        }

        // The rectangle, in client pixels, the image is drawn in.
        public RectangleF GetImageViewPort()
        {
            if (image == null) return RectangleF.Empty;
            Size cs = ViewSize();
            switch (sizeMode)
            {
                case ImageBoxSizeMode.Stretch:
                    return new RectangleF(0, 0, cs.Width, cs.Height);
                case ImageBoxSizeMode.Fit:
                    float s = Math.Min((float)cs.Width / image.Width, (float)cs.Height / image.Height);
                    float fw = image.Width * s, fh = image.Height * s;
                    return new RectangleF((cs.Width - fw) / 2f, (cs.Height - fh) / 2f, fw, fh);
                default:
                    Size z = ZoomedSize();
                    float x = z.Width <= cs.Width ? (cs.Width - z.Width) / 2f : -scroll.X;
                    float y = z.Height <= cs.Height ? (cs.Height - z.Height) / 2f : -scroll.Y;
                    return new RectangleF(x, y, z.Width, z.Height);
            }
        }

        private Size ZoomedSize()
        {
            if (image == null) return Size.Empty;
            return new Size((int)Math.Ceiling(image.Width * zoom / 100f), (int)Math.Ceiling(image.Height * zoom / 100f));
        }

        // The client area less the visible scroll bars.
        private Size ViewSize()
        {
            Size cs = ClientSize;
            if (vbar.Visible) cs.Width -= vbar.Width;
            if (hbar.Visible) cs.Height -= hbar.Height;
            return new Size(Math.Max(0, cs.Width), Math.Max(0, cs.Height));
        }

        private void UpdateScrollBars()
        {
            if (layingOut) return;
            layingOut = true;
            try
            {
                Size cs = ClientSize;
                Size z = sizeMode == ImageBoxSizeMode.Normal ? ZoomedSize() : Size.Empty;
                int bw = SystemInformation.VerticalScrollBarWidth, bh = SystemInformation.HorizontalScrollBarHeight;
                bool needH = z.Width > cs.Width, needV = z.Height > cs.Height;
                if (needH && !needV) needV = z.Height > cs.Height - bh;
                if (needV && !needH) needH = z.Width > cs.Width - bw;
                int vw = cs.Width - (needV ? bw : 0), vh = cs.Height - (needH ? bh : 0);

                scroll.X = needH ? Math.Max(0, Math.Min(scroll.X, z.Width - vw)) : 0;
                scroll.Y = needV ? Math.Max(0, Math.Min(scroll.Y, z.Height - vh)) : 0;

                hbar.Visible = needH;
                vbar.Visible = needV;
                if (needH)
                {
                    hbar.SetBounds(0, cs.Height - bh, vw, bh);
                    hbar.Minimum = 0; hbar.Maximum = z.Width - 1;
                    hbar.LargeChange = Math.Max(1, vw); hbar.SmallChange = Math.Max(1, vw / 10);
                    hbar.Value = scroll.X;
                }
                if (needV)
                {
                    vbar.SetBounds(cs.Width - bw, 0, bw, vh);
                    vbar.Minimum = 0; vbar.Maximum = z.Height - 1;
                    vbar.LargeChange = Math.Max(1, vh); vbar.SmallChange = Math.Max(1, vh / 10);
                    vbar.Value = scroll.Y;
                }
            }
            finally { layingOut = false; }
        }

        private void ScrollTo(int x, int y)
        {
            scroll = new Point(x, y);
            UpdateScrollBars();
            Invalidate();
        }

        private void SetZoom(int value, Point anchor)
        {
            value = Math.Max(1, Math.Min(3500, value));
            if (value == zoom) return;
            if (image != null)
            {
                // Keep the image point under the anchor in place.
                RectangleF r = GetImageViewPort();
                float ix = (anchor.X - r.X) / (zoom / 100f);
                float iy = (anchor.Y - r.Y) / (zoom / 100f);
                zoom = value;
                ScrollTo((int)(ix * zoom / 100f - anchor.X), (int)(iy * zoom / 100f - anchor.Y));
            }
            else zoom = value;
            Invalidate();
            if (ZoomChanged != null) ZoomChanged(this, EventArgs.Empty);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBars();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (image == null || sizeMode != ImageBoxSizeMode.Normal) return;
            if (!allowZoom)
            {
                ScrollTo(scroll.X, scroll.Y - e.Delta * Math.Max(1, ViewSize().Height / 10) / 120);
                return;
            }
            int steps = e.Delta / 120;
            if (steps == 0) steps = Math.Sign(e.Delta);
            for (int i = 0; i < Math.Abs(steps); i++)
            {
                int target = zoom;
                if (steps > 0) { foreach (int z in ZoomLevels) if (z > zoom) { target = z; break; } }
                else { for (int j = ZoomLevels.Length - 1; j >= 0; j--) if (ZoomLevels[j] < zoom) { target = ZoomLevels[j]; break; } }
                SetZoom(target, e.Location);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Focused) Focus();
            if (e.Button == MouseButtons.Left && autoPan && image != null && sizeMode == ImageBoxSizeMode.Normal)
            {
                panning = true;
                panStart = e.Location;
                panStartScroll = scroll;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!panning) return;
            ScrollTo(panStartScroll.X - (e.X - panStart.X), panStartScroll.Y - (e.Y - panStart.Y));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            panning = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            if (image != null)
            {
                RectangleF r = GetImageViewPort();
                g.InterpolationMode = zoom >= 100 && sizeMode == ImageBoxSizeMode.Normal
                    ? InterpolationMode.NearestNeighbor : InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.Half;
                g.DrawImage(image, r);
            }
            string text = Text;
            if (!string.IsNullOrEmpty(text))
            {
                Size sz = TextRenderer.MeasureText(g, text, Font);
                Rectangle band = AlignedRect(new Size(sz.Width + 8, sz.Height + 4));
                if (textBackColor.A > 0)
                    using (SolidBrush b = new SolidBrush(textBackColor)) g.FillRectangle(b, band);
                TextRenderer.DrawText(g, text, Font, band, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            if (hbar.Visible && vbar.Visible)
                g.FillRectangle(SystemBrushes.Control, vbar.Left, hbar.Top, vbar.Width, hbar.Height);
            base.OnPaint(e);
        }

        private Rectangle AlignedRect(Size size)
        {
            Size c = ViewSize();
            size.Width = Math.Min(size.Width, c.Width);
            int x, y;
            switch (textAlign)
            {
                case ContentAlignment.TopLeft: case ContentAlignment.MiddleLeft: case ContentAlignment.BottomLeft: x = 0; break;
                case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight: x = c.Width - size.Width; break;
                default: x = (c.Width - size.Width) / 2; break;
            }
            switch (textAlign)
            {
                case ContentAlignment.TopLeft: case ContentAlignment.TopCenter: case ContentAlignment.TopRight: y = 0; break;
                case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight: y = c.Height - size.Height; break;
                default: y = (c.Height - size.Height) / 2; break;
            }
            return new Rectangle(x, y, size.Width, size.Height);
        }
    }
}
