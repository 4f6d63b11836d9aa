/*
 * A flat WinForms button that paints itself in one of four modes chosen by _mode: a framed or
 * image button, a check box that toggles on click, a label that adds nothing to the base painting,
 * and a picture that shows one of five indexed frames. The mouse and key overrides record the
 * latest input state in the string _button_status. OnPaint reads that string together with
 * _enable, _checked and the image properties to decide what to draw. While _enable is false, the
 * input overrides skip both the state update and the base call, so no Click is raised. Property
 * setters call Invalidate, and each invalidation also copies T into Text while _text_auto is on.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Lib
{
    public class zBTN : Button
    {
        /// <summary>
        /// Selects the OnPaint branch. Button and CheckBox share the frame-or-image path and
        /// hand-drawn text. Label stops right after the base paint. Picture draws a hover or press
        /// image, or one of _image_v00 to _image_v04.
        /// </summary>
        public enum _Mode
        {
            Button,
            CheckBox,
            Label,
            Picture
        }

        /// <summary>
        /// This is a write-only trigger. Assigning true drops _image_up and repaints, assigning
        /// false does nothing, and reading always yields false, so a property grid shows it
        /// unchecked again. The seven triggers below follow the same pattern, each for its own
        /// image.
        /// </summary>
        public bool _clear_image_up
        {
            get { return false; }
            set { if (value == true) { _image_up = null; Invalidate(); } }
        }

        public bool _clear_image_down
        {
            get { return false; }
            set { if (value == true) { _image_down = null; Invalidate(); } }
        }

        public bool _clear_image_over
        {
            get { return false; }
            set { if (value == true) { _image_over = null; Invalidate(); } }
        }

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
        /// When true, T is pushed into Text on every assignment of T and on every invalidation, so
        /// a Text value set directly is overwritten by the next repaint.
        /// </summary>
        public bool _text_auto { get; set; }

        /// <summary>
        /// Public backing field for _image_num. Writing it here bypasses the Picture-mode repaint
        /// done by the property.
        /// </summary>
        public int _image_num_v = 0;
        /// <summary>
        /// Public backing field for _mode. Writing it directly skips the Invalidate in the property
        /// setter.
        /// </summary>
        public _Mode _mode_v = _Mode.Button;
        private string T_v;
        private bool _checked_v = false;
        private bool _enable_v = true;

        /// <summary>
        /// Holds the last input state as one of four event-name strings, starting at the idle
        /// state. OnPaint compares against these exact literals, so any new value must also be
        /// matched there.
        /// </summary>
        private string _button_status = "OnMouseLeave";

        /// <summary>
        /// Pixel shift applied to the top-left corner of the text layout rectangle. The rectangle
        /// keeps the full Width and Height, so a positive offset pushes part of it past the control
        /// edge.
        /// </summary>
        private Point _font_offset_v = new Point(0, 0);

        /// <summary>
        /// _text_auto is set before _text_update runs, so Text is synced from T, which is still
        /// unset at this point. A flat style with zero border size removes the system frame,
        /// leaving the rectangles drawn in OnPaint as the only border.
        /// </summary>
        public zBTN()
        {
            this.DoubleBuffered = true;

            _text_auto = true;
            _text_update();

            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            // Goes through the BackColor override, which copies a changed color into the flat
            // hover and press colors.
            this.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// _image_up and _image_down must both be set to enable the image path in Button and
        /// CheckBox modes; if either is null, those modes fall back to drawn frames. _image_over is
        /// optional. None of these setters invalidates, so a new image appears on the next repaint.
        /// </summary>
        public Image _image_up { get; set; }
        public Image _image_down { get; set; }
        public Image _image_over { get; set; }
        /// <summary>
        /// _image_v00 to _image_v04 are the Picture-mode frames indexed by _image_num. _image_v00
        /// also sizes the control, and while it is null Picture mode draws a placeholder cross
        /// instead.
        /// </summary>
        public Image _image_v00 { get; set; }
        public Image _image_v01 { get; set; }
        public Image _image_v02 { get; set; }
        public Image _image_v03 { get; set; }
        public Image _image_v04 { get; set; }


        /// <summary>
        /// Repaints only in Picture mode, the only mode that reads the index. Values outside 0 to 4
        /// are accepted; OnPaint then draws a red cross in place of a frame.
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

                    if (_mode == _Mode.Picture) this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Repaints only on a real change, because each mode paints a different face.
        /// </summary>
        public _Mode _mode
        {
            get
            {
                return _mode_v;
            }
            set
            {
                if (_mode_v != value)
                {
                    _mode_v = value;

                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Text source used when _text_auto is on. Assigning an equal value does nothing, and a new
        /// value is copied into Text immediately. With _text_auto off, T is stored but Text is left
        /// unchanged.
        /// </summary>
        public string T
        {
            get { return T_v; }
            set
            {
                if (T_v != value)
                {
                    T_v = value;
                    if (_text_auto) Text = value;
                }
            }
        }

        /// <summary>
        /// Kept separate from Control.Enabled. The control stays enabled for Windows, but while
        /// this is false the input overrides ignore events and OnPaint draws red or gray frames.
        /// </summary>
        public bool _enable
        {
            get
            {
                return _enable_v;
            }
            set
            {
                if (_enable_v != value)
                {
                    _enable_v = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// OnClick flips this only in CheckBox mode. It can be set directly in any mode, but only
        /// the CheckBox painting reads it.
        /// </summary>
        public bool _checked
        {
            get
            {
                return _checked_v;
            }
            set
            {
                if (_checked_v != value)
                {
                    _checked_v = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Copies T into Text regardless of _text_auto.
        /// </summary>
        public void _text_update()
        {
            Text = T;
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Repaints on every assignment, even when the point is unchanged.
        /// </summary>
        public Point _font_offset
        {
            get
            {
                return _font_offset_v;
            }
            set
            {
                _font_offset_v = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Press, release, enter and leave record their state only while _enable is true; when
        /// disabled, the base handler is skipped as well. These overrides do not call Invalidate
        /// themselves, so OnPaint picks up the new state on whatever repaint follows.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (_enable == true)
            {
                _button_status = "OnMouseDown";
                base.OnMouseDown(mevent);
            }
        }

        /// <summary>
        /// The release state is painted like hover in Button and Picture modes when _image_over
        /// exists. In CheckBox mode it shows the checked or unchecked image.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (_enable == true)
            {
                _button_status = "OnMouseUp";
                base.OnMouseUp(mevent);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (_enable == true)
            {
                _button_status = "OnMouseLeave";

                base.OnMouseLeave(e);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (_enable == true)
            {
                _button_status = "OnMouseEnter";

                base.OnMouseEnter(e);
            }
        }

        /// <summary>
        /// Any key press while enabled is recorded as a mouse press, so the pressed frame or image
        /// also shows during keyboard use.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            if (_enable == true)
            {
                _button_status = "OnMouseDown";
                base.OnKeyDown(kevent);
            }
        }

        /// <summary>
        /// Releasing a key returns to the idle state rather than hover, even when the pointer is
        /// over the control.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            if (_enable == true)
            {
                _button_status = "OnMouseLeave";
                base.OnKeyUp(kevent);
            }
        }

        /// <summary>
        /// While disabled, focus can still arrive, but the Enter event is not raised.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {

            if (_enable == true)
            {
                base.OnEnter(e);
            }
        }

        /// <summary>
        /// In CheckBox mode the check flips before base.OnClick raises Click, so handlers read the
        /// new value. While disabled, the control neither toggles nor raises Click.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (_enable == true)
            {
                if (_mode == _Mode.CheckBox) _checked = (_checked == true) ? false : true;

                base.OnClick(e);
            }
        }

        /// <summary>
        /// Runs on every Invalidate, including those from the property setters. With _text_auto on,
        /// this replaces any direct Text change with T.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            if (_text_auto == true) Text = T;
        }

        /// <summary>
        /// Mirrors the new color into the flat hover and press colors so that the flat style does
        /// not tint the face on hover or press. Nothing is written when the color is unchanged.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                if (base.BackColor != value)
                {
                    this.FlatAppearance.MouseDownBackColor = value;
                    this.FlatAppearance.MouseOverBackColor = value;
                    base.BackColor = value;
                }
            }
        }

        /// <summary>
        /// Any assigned background image is discarded and null is stored instead, so images come
        /// only from the image properties drawn in OnPaint.
        /// </summary>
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
        /// Base painting runs first, and everything below draws over it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (_mode == _Mode.Button || _mode == _Mode.CheckBox)
            {
                // With both images set, the control takes the size of _image_up on every paint,
                // overriding any size set elsewhere.
                if (_image_up != null && _image_down != null) this.Size = _image_up.Size;

                // Without both images, the face is filled with BackColor and a 2-pixel frame is
                // drawn. A frame shifted by one pixel marks pressed in Button mode and checked in
                // CheckBox mode. A disabled frame is red in Button mode and gray in CheckBox mode.
                if (_image_up == null || _image_down == null)
                {
                    e.Graphics.FillRectangle(new SolidBrush(BackColor), new Rectangle(0, 0, Width, Height));

                    if (_mode == _Mode.Button)
                    {
                        if (_enable == false) e.Graphics.DrawRectangle(new Pen(Color.Red, 2), new Rectangle(0, 0, Width - 1, Height - 1));
                        else if (_button_status != "OnMouseDown") e.Graphics.DrawRectangle(new Pen(Color.Black, 2), new Rectangle(0, 0, Width - 1, Height - 1));
                        else e.Graphics.DrawRectangle(new Pen(Color.Black, 2), new Rectangle(1, 1, Width - 1, Height - 1));
                    }
                    else if (_mode == _Mode.CheckBox)
                    {
                        if (_checked == true)
                        {
                            if (_enable == true) e.Graphics.DrawRectangle(new Pen(Color.Black, 2), new Rectangle(1, 1, Width - 1, Height - 1));
                            else e.Graphics.DrawRectangle(new Pen(Color.Gray, 2), new Rectangle(1, 1, Width - 1, Height - 1));
                        }
                        else
                        {
                            if (_enable == true) e.Graphics.DrawRectangle(new Pen(Color.Black, 2), new Rectangle(0, 0, Width - 1, Height - 1));
                            else e.Graphics.DrawRectangle(new Pen(Color.Gray, 2), new Rectangle(0, 0, Width - 1, Height - 1));
                        }
                    }
                }
                else
                {
                    if (_mode == _Mode.Button)
                    {
                        // Order matters here. Release and hover both map to _image_over, and press
                        // maps to _image_down. A missing _image_over falls through to _image_up.
                        // Example: after a click the status is OnMouseUp, so the hover image stays
                        // until the pointer leaves.
                        if (_button_status == "OnMouseUp" && _image_over != null)
                        {
                            e.Graphics.DrawImage(_image_over, new Point(0, 0));
                        }
                        else if (_button_status == "OnMouseDown" && _image_down != null)
                        {
                            e.Graphics.DrawImage(_image_down, new Point(0, 0));
                        }
                        else if (_button_status == "OnMouseEnter" && _image_over != null)
                        {
                            e.Graphics.DrawImage(_image_over, new Point(0, 0));
                        }
                        else
                        {
                            e.Graphics.DrawImage(_image_up, new Point(0, 0));
                        }
                    }
                    else if (_mode == _Mode.CheckBox)
                    {
                        // Here a press shows _image_over rather than _image_down, because
                        // _image_down marks the checked state. After release, the image follows
                        // _checked, which the click has already flipped.
                        if (_button_status == "OnMouseUp")
                        {
                            if (_checked == true)
                            {
                                e.Graphics.DrawImage(_image_down, new Point(0, 0));
                            }
                            else
                            {
                                e.Graphics.DrawImage(_image_up, new Point(0, 0));
                            }
                        }
                        else if (_button_status == "OnMouseDown" && _image_over != null)
                        {
                            e.Graphics.DrawImage(_image_over, new Point(0, 0));
                        }
                        else if (_button_status == "OnMouseEnter" && _image_over != null)
                        {
                            e.Graphics.DrawImage(_image_over, new Point(0, 0));
                        }
                        else
                        {
                            // The idle and leave states also show the check state. The image path
                            // does not read _enable.
                            if (_checked == true)
                            {
                                e.Graphics.DrawImage(_image_down, new Point(0, 0));
                            }
                            else
                            {
                                e.Graphics.DrawImage(_image_up, new Point(0, 0));
                            }
                        }
                    }
                }

                // Text is drawn by hand in these two modes. NoClip lets text extend past the
                // layout rectangle when _font_offset shifts it.
                StringFormat stringFormat = new StringFormat(StringFormatFlags.NoClip);

                ContentAlignment _ContentAlignment = TextAlign;

                // ContentAlignment values are single bit flags, so masking with the three values
                // of one column or row tells where TextAlign lies. Example: MiddleRight matches
                // only the Right and Middle masks, which gives Far horizontally and Center
                // vertically.
                bool _Textalign_Left = (_ContentAlignment & (ContentAlignment.BottomLeft | ContentAlignment.MiddleLeft | ContentAlignment.TopLeft)) != 0;
                bool _Textalign_Cente = (_ContentAlignment & (ContentAlignment.BottomCenter | ContentAlignment.MiddleCenter | ContentAlignment.TopCenter)) != 0;
                bool _Textalign_Right = (_ContentAlignment & (ContentAlignment.BottomRight | ContentAlignment.MiddleRight | ContentAlignment.TopRight)) != 0;

                bool _Textalign_Top = (_ContentAlignment & (ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight)) != 0;
                bool _Textalign_Middle = (_ContentAlignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0;
                bool _Textalign_Bottom = (_ContentAlignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0;

                if (_Textalign_Left == true) stringFormat.Alignment = StringAlignment.Near;
                else if (_Textalign_Cente == true) stringFormat.Alignment = StringAlignment.Center;
                else if (_Textalign_Right == true) stringFormat.Alignment = StringAlignment.Far;

                if (_Textalign_Top == true) stringFormat.LineAlignment = StringAlignment.Near;
                else if (_Textalign_Middle == true) stringFormat.LineAlignment = StringAlignment.Center;
                else if (_Textalign_Bottom == true) stringFormat.LineAlignment = StringAlignment.Far;

                // The layout rectangle starts at _font_offset_v but keeps the full control size,
                // so alignment is measured from the shifted origin.
                e.Graphics.DrawString(Text, Font, new SolidBrush(this.ForeColor), new RectangleF(_font_offset_v.X, _font_offset_v.Y, Width, Height), stringFormat);
            }
            else
            {
                // Label mode stops after the base paint, so only the base button drawing shows.
                if (_mode == _Mode.Label)
                {
                    return;
                }

                else if (_mode == _Mode.Picture)
                {
                    // Hover, release and press replace the indexed frame when the matching image
                    // exists; otherwise the frame for _image_num is drawn.
                    if (_button_status == "OnMouseUp" && _image_over != null)
                    {
                        e.Graphics.DrawImage(_image_over, new Point(0, 0));
                    }
                    else if (_button_status == "OnMouseDown" && _image_down != null)
                    {
                        e.Graphics.DrawImage(_image_down, new Point(0, 0));
                    }
                    else if (_button_status == "OnMouseEnter" && _image_over != null)
                    {
                        e.Graphics.DrawImage(_image_over, new Point(0, 0));
                    }
                    else
                    {
                        // With no _image_v00, the whole face becomes a white box with a red cross,
                        // marking an unset picture.
                        if (_image_v00 == null)
                        {
                            e.Graphics.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, Width, Height));
                            e.Graphics.DrawRectangle(new Pen(Color.Red, 2), new Rectangle(1, 1, Width - 2, Height - 2));

                            e.Graphics.DrawLine(new Pen(Color.Red, 2), new Point(0, 0), new Point(Width, Height));
                            e.Graphics.DrawLine(new Pen(Color.Red, 2), new Point(Width, 0), new Point(0, Height));
                        }
                        else
                        {
                            // Bounds follow _image_v00, and every frame is drawn at its own size
                            // from the top-left corner inside those bounds.
                            if (_image_v00 != null) this.Size = _image_v00.Size;

                            Image[] im = new Image[5] { _image_v00, _image_v01, _image_v02, _image_v03, _image_v04 };

                            // Example: _image_num 2 with _image_v02 set draws that frame. An index
                            // of 5, an index of -1, or a null slot draws the red cross over
                            // whatever the base paint left.
                            if (_image_num < im.Length && _image_num >= 0 && im[_image_num] != null) e.Graphics.DrawImage(im[_image_num], new Point(0, 0));
                            else
                            {
                                e.Graphics.DrawRectangle(new Pen(Color.Red, 2), new Rectangle(1, 1, Width - 2, Height - 2));

                                e.Graphics.DrawLine(new Pen(Color.Red, 2), new Point(0, 0), new Point(Width, Height));
                                e.Graphics.DrawLine(new Pen(Color.Red, 2), new Point(Width, 0), new Point(0, Height));
                            }
                        }
                    }

                    // Picture-mode text is drawn only when BackColor is not Transparent, using the
                    // same alignment mapping as the Button branch.
                    if (BackColor != Color.Transparent)
                    {
                        StringFormat stringFormat = new StringFormat(StringFormatFlags.NoClip);

                        ContentAlignment _ContentAlignment = TextAlign;

                        bool _Textalign_Left = (_ContentAlignment & (ContentAlignment.BottomLeft | ContentAlignment.MiddleLeft | ContentAlignment.TopLeft)) != 0;
                        bool _Textalign_Cente = (_ContentAlignment & (ContentAlignment.BottomCenter | ContentAlignment.MiddleCenter | ContentAlignment.TopCenter)) != 0;
                        bool _Textalign_Right = (_ContentAlignment & (ContentAlignment.BottomRight | ContentAlignment.MiddleRight | ContentAlignment.TopRight)) != 0;

                        bool _Textalign_Top = (_ContentAlignment & (ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight)) != 0;
                        bool _Textalign_Middle = (_ContentAlignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0;
                        bool _Textalign_Bottom = (_ContentAlignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0;

                        if (_Textalign_Left == true) stringFormat.Alignment = StringAlignment.Near;
                        else if (_Textalign_Cente == true) stringFormat.Alignment = StringAlignment.Center;
                        else if (_Textalign_Right == true) stringFormat.Alignment = StringAlignment.Far;

                        if (_Textalign_Top == true) stringFormat.LineAlignment = StringAlignment.Near;
                        else if (_Textalign_Middle == true) stringFormat.LineAlignment = StringAlignment.Center;
                        else if (_Textalign_Bottom == true) stringFormat.LineAlignment = StringAlignment.Far;

                        e.Graphics.DrawString(Text, Font, new SolidBrush(this.ForeColor), new RectangleF(_font_offset_v.X, _font_offset_v.Y, Width, Height), stringFormat);
                    }
                }
            }
        }
    }
}
