/*
 * Draws layered images in a PictureBox. When both images are set, _a is painted once and _b three
 * times at the origin: unrotated, turned 225 degrees, then turned 135 degrees, each turn pivoting
 * on _b's centre.
 */
using Microsoft.Win32;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Management;
using System.Drawing;
using static System.Collections.Specialized.BitVector32;
using Lib;
using static System.Windows.Forms.AxHost;

namespace Lib.aa
{
    public class Cycle_Test : PictureBox
    {
        public Cycle_Test()
        {
            this.DoubleBuffered = true;
            this.BackColor = Color.Transparent;
        }

        public Image _a { get; set; } = null;
        public Image _b { get; set; } = null;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // If either image is missing, only the base PictureBox painting shows.
            if (_a == null || _b == null) return;

            e.Graphics.DrawImage(_a, new Point(0, 0));
            e.Graphics.DrawImage(_b, new Point(0, 0));
            // Move the origin to _b's centre, rotate, then move it back, so the turn pivots on the
            // centre.
            e.Graphics.TranslateTransform(_b.Width / 2.0f, _b.Height / 2.0f);
            e.Graphics.RotateTransform(225);
            e.Graphics.TranslateTransform(-(float)_b.Width / 2.0f, -(float)_b.Height / 2.0f);
            e.Graphics.DrawImage(_b, new Point(0, 0));

            // Adding the centre offset back and rotating by -225 cancels the earlier turn, so the
            // next rotation gives 135 degrees rather than 225 + 135 = 360.
            e.Graphics.TranslateTransform(_b.Width / 2.0f, _b.Height / 2.0f);
            e.Graphics.RotateTransform(-225);

            e.Graphics.RotateTransform(135);
            e.Graphics.TranslateTransform(-(float)_b.Width / 2.0f, -(float)_b.Height / 2.0f);
            e.Graphics.DrawImage(_b, new Point(0, 0));
        }
    }
}
