/*
 * A TabControl that draws its own background, with user painting and double buffering turned on
 * and tab headers 50 pixels tall. OnPaint fills the control through PaintTransparentBackground.
 * That method paints the parent's pixels beneath the control and then covers them with the color
 * held in _backColor. OnPaintBackground does the same, except in the designer, where it draws a
 * vertical gradient.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Administration.Controls
{
    public class TabControlExt : TabControl
    {
        /// <summary>
        /// Backs the BackColor override; the constructor sets it to White, which matches the
        /// DefaultValue attribute.
        /// </summary>
        private Color _backColor;

        public TabControlExt()
        {
            _backColor = Color.White;
            this.SetStyles();
            // Only the header height changes; the current width is kept.
            this.ItemSize = new System.Drawing.Size(this.ItemSize.Width, 50);
        }

        /// <summary>
        /// Sets control the styles.
        /// </summary>
        private void SetStyles()
        {
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer
                | ControlStyles.OptimizedDoubleBuffer,
                value: true);
            UpdateStyles();
        }

        [DefaultValue(typeof(Color), "White"), Browsable(true)]
        public override Color BackColor
        {
            get { return _backColor; }
            set
            {
                this._backColor = value;
                // Passing true also invalidates child controls, so the whole area repaints after a
                // color change.
                Invalidate(true);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            if (this.DesignMode)
            {
                // Paint background to designer match the background theme.
                using (var bkgBrush = new LinearGradientBrush(
                    this.ClientRectangle,
                    SystemColors.ControlLightLight,
                    SystemColors.ControlLight,
                    LinearGradientMode.Vertical))
                {
                    pevent.Graphics.FillRectangle(bkgBrush, this.ClientRectangle);
                }
            }
            else PaintTransparentBackground(pevent.Graphics, this.ClientRectangle);
        }
        /// <summary>
        /// Paints the transparent background.
        /// </summary>
        protected void PaintTransparentBackground(Graphics g, Rectangle clipRect)
        {
            if (Parent != null)
            {
                // The clip rectangle moves into the parent's coordinates, and the graphics is
                // shifted back by Location. The parent therefore draws the part of itself under
                // this control at this control's origin. Example: at Location (20,30), the
                // parent's point (20,30) lands on (0,0) here.
                clipRect.Offset(Location);
                PaintEventArgs pe = new PaintEventArgs(g, clipRect);
                GraphicsState state = g.Save();
                g.SmoothingMode = SmoothingMode.HighSpeed;
                try
                {
                    g.TranslateTransform(-Location.X, -Location.Y);
                    InvokePaintBackground(Parent, pe);
                    InvokePaint(Parent, pe);
                }
                finally
                {
                    // This cleanup runs in finally, so the BackColor fill below still happens if
                    // the parent's painting throws.
                    g.Restore(state);
                    clipRect.Offset(-Location.X, -Location.Y);
                    using (var backBrush = new SolidBrush(_backColor))
                    {
                        // Grows the rectangle by one pixel on each side: a 200x100 area at (0,0)
                        // becomes 202x102 at (-1,-1).
                        clipRect.Inflate(1, 1);
                        g.FillRectangle(backBrush, clipRect);

                    }
                }
            }
            else
            {
                // Paint background to match the background theme.
                using (var bkgBrush = new LinearGradientBrush(
                    this.Bounds,
                    SystemColors.ControlLightLight,
                    SystemColors.ControlLight,
                    LinearGradientMode.Vertical))
                {
                    // With no parent there is nothing to copy, so a light vertical gradient is
                    // drawn.
                    g.FillRectangle(bkgBrush, this.Bounds);
                }
            }
        }
      
        /// <summary>
        /// Paints the background.
        /// </summary>

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintTransparentBackground(e.Graphics, this.ClientRectangle);
        }
    }
}
