/*
 * Two double-buffered panels that paint one image, picked by _image_num from a fixed set of slots:
 * five slots in zPANEL and sixteen in zPANEL_BIG. Both treat _image_v00 as the anchor. While it is
 * null the panel only fills BackColor; once it is set it sizes the panel, to 30 by 30 in
 * _dev_mode, otherwise to its own size while _autosize is on. An index outside the slots, or one
 * pointing at an empty slot, draws a red cross instead. zPANEL calls the base paint after its own
 * drawing, while zPANEL_BIG calls it first.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Lib
{
    public class zPANEL : Panel
    {
        /// <summary>
        /// Public backing fields. Writing them directly skips the Invalidate that the matching
        /// properties perform.
        /// </summary>
        public bool _dev_mode_v = false;

        /// <summary>
        /// On by default, so the panel is resized to _image_v00 on every paint until this is turned
        /// off.
        /// </summary>
        public bool _autosize_v = true;
        /// <summary>
        /// Read only when _autosize_v is false; the chosen image is then stretched to fill the
        /// panel.
        /// </summary>
        public bool _image_autosize_v = false;

        public int _image_num_v = 0;

        /// <summary>
        /// BackgroundImageLayout None, together with BackgroundImage forced to null, leaves the
        /// background to BackColor.
        /// </summary>
        public zPANEL()
        {
            this.DoubleBuffered = true;

            BorderStyle = BorderStyle.None;
            BackgroundImageLayout = ImageLayout.None;
        }

        /// <summary>
        /// Write-only triggers: true clears the slot and repaints, false is ignored, and reads
        /// always return false.
        /// </summary>
        public bool _clear_image_v00
        {
            get { return false; }
            set { if (value == true) { _image_v00 = null; Invalidate(); } }
        }

        public bool _clear_image_v01
        {
            get { return false; }
            set { if (value == true) { _image_v01 = null; Invalidate(); } }
        }

        public bool _clear_image_v02
        {
            get { return false; }
            set { if (value == true) { _image_v02 = null; Invalidate(); } }
        }

        public bool _clear_image_v03
        {
            get { return false; }
            set { if (value == true) { _image_v03 = null; Invalidate(); } }
        }

        public bool _clear_image_v04
        {
            get { return false; }
            set { if (value == true) { _image_v04 = null; Invalidate(); } }
        }

        /// <summary>
        /// Shrinks the panel to 30 by 30 and adds a red outline. While _image_v00 is set, this
        /// takes precedence over _autosize.
        /// </summary>
        public bool _dev_mode
        {
            get
            {
                return _dev_mode_v;
            }
            set
            {
                if (_dev_mode_v != value)
                {
                    _dev_mode_v = value;
                    Invalidate();
                }
            }
        }

        public bool _autosize
        {
            get
            {
                return _autosize_v;
            }
            set
            {
                if (_autosize_v != value)
                {
                    _autosize_v = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Unlike the other setters, this one does not invalidate, so stretching takes effect on
        /// the next repaint triggered elsewhere.
        /// </summary>
        public bool _iamge_autosize
        {
            get
            {
                return _image_autosize_v;
            }
            set
            {
                if (_image_autosize_v != value)
                {
                    _image_autosize_v = value;
                }
            }
        }

        /// <summary>
        /// Setting a slot does not repaint.
        /// </summary>
        public Image _image_v00 { get; set; }
        public Image _image_v01 { get; set; }
        public Image _image_v02 { get; set; }
        public Image _image_v03 { get; set; }
        public Image _image_v04 { get; set; }

        /// <summary>
        /// Accepts any int; OnPaint turns out-of-range values into the red cross.
        /// </summary>
        public int _image_num
        {
            get
            {
                return _image_num_v;
            }
            set
            {
                if (_image_num_v != value)
                {
                    _image_num_v = value;

                    Invalidate();
                }
            }
        }

        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = null;
            }
        }

        /// <summary>
        /// Paint handlers attached to the panel run after this drawing, so their output lands on
        /// top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (_image_v00 == null)
            {
                e.Graphics.FillRectangle(new SolidBrush(BackColor), new Rectangle(0, 0, Width, Height));
            }
            else
            {


                // Size is set during paint, and dev mode wins over autosize. Example: a 120 by 40
                // image with autosize on gives a 120 by 40 panel; with _dev_mode on, the panel
                // becomes 30 by 30 and the image is clipped to that.
                if (_image_v00 == null) { }
                else if (_dev_mode_v == true) Size = new Size(30, 30);
                else if (_autosize_v == true) Size = _image_v00.Size;

                Image[] im = new Image[5]{  _image_v00, _image_v01, _image_v02, _image_v03, _image_v04};

                // The bound comes from the array length, so the valid range is 0 to 4.
                if (_image_num < im.Length && _image_num >= 0 && im[_image_num] != null) { }
                else
                {
                    e.Graphics.DrawRectangle(new Pen(Color.Red, 2), new Rectangle(1, 1, Width - 2, Height - 2));
                    e.Graphics.DrawLine(new Pen(Color.Red, 2), new Point(0, 0), new Point(Width, Height));
                    e.Graphics.DrawLine(new Pen(Color.Red, 2), new Point(Width, 0), new Point(0, Height));

                    // The cross path still calls base.OnPaint before returning, so Paint handlers
                    // run here too.
                    base.OnPaint(e);
                    return;
                }

                // Stretching applies only when _autosize is off and _iamge_autosize is on.
                // Otherwise the image is drawn unscaled from the top-left, and anything past the
                // panel edge is clipped.
                if (_image_v00 == null) { }
                else if (_autosize_v == false && _image_autosize_v == true) e.Graphics.DrawImage(im[_image_num], 0, 0, Width, Height);
                else e.Graphics.DrawImage(im[_image_num], new Point(0, 0));


                // The outline is drawn last so it sits over the image.
                if (_dev_mode_v == true) e.Graphics.DrawRectangle(new Pen(Color.Red, 2), new Rectangle(1, 1, Width - 2, Height - 2));
            }

            base.OnPaint(e);
        }
    }


    /// <summary>
    /// Same behavior as zPANEL with sixteen slots and no clear triggers. Because base.OnPaint runs
    /// first here, Paint handlers draw underneath the fill or image instead of over it.
    /// </summary>
    public class zPANEL_BIG : Panel
    {
        public bool _dev_mode_v = false;

        public bool _autosize_v = true;
        public bool _image_autosize_v = false;

        public int _image_num_v = 0;

        public zPANEL_BIG()
        {
            this.DoubleBuffered = true;

            BorderStyle = BorderStyle.None;
            BackgroundImageLayout = ImageLayout.None;
        }

        public bool _dev_mode
        {
            get
            {
                return _dev_mode_v;
            }
            set
            {
                if (_dev_mode_v != value)
                {
                    _dev_mode_v = value;
                    Invalidate();
                }
            }
        }

        public bool _autosize
        {
            get
            {
                return _autosize_v;
            }
            set
            {
                if (_autosize_v != value)
                {
                    _autosize_v = value;
                    Invalidate();
                }
            }
        }

        public bool _iamge_autosize
        {
            get
            {
                return _image_autosize_v;
            }
            set
            {
                if (_image_autosize_v != value)
                {
                    _image_autosize_v = value;
                }
            }
        }

        public Image _image_v00 { get; set; }
        public Image _image_v01 { get; set; }
        public Image _image_v02 { get; set; }
        public Image _image_v03 { get; set; }
        public Image _image_v04 { get; set; }
        public Image _image_v05 { get; set; }
        public Image _image_v06 { get; set; }
        public Image _image_v07 { get; set; }
        public Image _image_v08 { get; set; }
        public Image _image_v09 { get; set; }
        public Image _image_v10 { get; set; }
        public Image _image_v11 { get; set; }
        public Image _image_v12 { get; set; }
        public Image _image_v13 { get; set; }
        public Image _image_v14 { get; set; }
        public Image _image_v15 { get; set; }

        /// <summary>
        /// The valid range is 0 to 15; other values draw the red cross.
        /// </summary>
        public int _image_num
        {
            get
            {
                return _image_num_v;
            }
            set
            {
                if (_image_num_v != value)
                {
                    _image_num_v = value;

                    Invalidate();
                }
            }
        }

        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = null;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Returns right after the fill, because the base paint has already run.
            if (_image_v00 == null)
            {
                e.Graphics.FillRectangle(new SolidBrush(BackColor), new Rectangle(0, 0, Width, Height));

                return;
            }
            else
            {
                if (_image_v00 == null) { }
                else if (_dev_mode_v == true) Size = new Size(30, 30);
                else if (_autosize_v == true) Size = _image_v00.Size;

                Image[] im = new Image[16] { _image_v00, _image_v01, _image_v02, _image_v03, _image_v04, _image_v05, _image_v06, _image_v07, _image_v08, _image_v09, _image_v10, _image_v11, _image_v12, _image_v13, _image_v14, _image_v15 };

                // The literal 15 matches the sixteen-slot array, so changing the array size also
                // requires changing this bound.
                if (_image_num <= 15 && _image_num >= 0 && im[_image_num] != null) { }
                else
                {
                    e.Graphics.DrawRectangle(new Pen(Color.Red, 2), new Rectangle(1, 1, Width - 2, Height - 2));
                    e.Graphics.DrawLine(new Pen(Color.Red, 2), new Point(0, 0), new Point(Width, Height));
                    e.Graphics.DrawLine(new Pen(Color.Red, 2), new Point(Width, 0), new Point(0, Height));

                    return;
                }

                if (_image_v00 == null) { }
                else if (_autosize_v == false && _image_autosize_v == true) e.Graphics.DrawImage(im[_image_num], 0, 0, Width, Height);
                else e.Graphics.DrawImage(im[_image_num], new Point(0, 0));

                if (_dev_mode_v == true) e.Graphics.DrawRectangle(new Pen(Color.Red, 2), new Rectangle(1, 1, Width - 2, Height - 2));
            }

        }
    }
}
