namespace SemitransparentImaging
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows its Color as a swatch with the colour's name or RGB values; a click picks another
    /// colour in a ColorDialog.
    /// </summary>
    public class StColorPicker : Control
    {
        // Events
        public event EventHandler ColorChanged;

        // Fields
        private Color color = Color.Black;

        // Methods
        public StColorPicker()
        {
            // Double buffering stops the swatch flickering, and ResizeRedraw repaints on resize
            // because both swatch and text are laid out from Height and Width.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.Cursor = Cursors.Hand;
        }

        // Properties
        public Color Color
        {
            get => this.color;
            set
            {
                // Assigning the current colour does nothing: no repaint and no ColorChanged.
                if (this.color != value)
                {
                    this.color = value;
                    this.Invalidate();
                    if (this.ColorChanged != null)
                    {
                        this.ColorChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = this.color;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Going through the property raises ColorChanged only if the chosen colour
                    // differs; Cancel leaves the colour alone.
                    this.Color = dialog.Color;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A square of side Height - 5 at (2, 2); with Height 20 it is 15 by 15, and the
            // outline reaches x 17, short of the text area at x 20.
            Rectangle swatch = new Rectangle(2, 2, this.Height - 5, this.Height - 5);
            using (SolidBrush brush = new SolidBrush(this.color))
            {
                e.Graphics.FillRectangle(brush, swatch);
            }
            e.Graphics.DrawRectangle(Pens.Gray, swatch);
            // Colours made by Color.FromArgb are never named, so they show as "R, G, B" even when
            // they match a known colour; alpha is not shown.
            string text = this.color.IsNamedColor ? this.color.Name : this.color.R + ", " + this.color.G + ", " + this.color.B;
            TextRenderer.DrawText(e.Graphics, text, this.Font, new Rectangle(this.Height, 0, this.Width - this.Height, this.Height), this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            base.OnPaint(e);
        }
    }
}
