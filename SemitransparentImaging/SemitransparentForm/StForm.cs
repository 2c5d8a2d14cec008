namespace SemitransparentForm
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A borderless form that paints its own control box and background and rounds its corners.
    /// A derived form puts its controls on TPanel, which lies on an owned overlay window whose
    /// BackColor and TransparencyKey are OverlayKey: the controls stay opaque while the form's own
    /// Opacity lets the background be seen through.
    /// </summary>
    public class StForm : Form
    {
        // Pixels from an edge of the screen's working area at which a dragged StickyWindow snaps.
        private const int StickyGap = 10;

        // Fields
        public Panel TPanel;
        public StButton MinimizeButton;
        public StButton MaximizeButton;
        public StButton CloseButton;
        public StButton HelpStButton;
        private Panel controlBoxPanel;
        private Form overlay;
        private Func<Color, Rectangle, Brush> backgroundBrush;
        private Func<Color, Rectangle, Brush> controlBoxBrush;
        private int cornerRadius;
        private int controlBoxHeight;
        private bool active;
        private bool dragging;
        private Point dragStart;

        // Methods
        public StForm()
        {
            this.InitializeComponent();
        }

        // Properties
        public Color OverlayKey
        {
            get => this.overlay.TransparencyKey;
            set
            {
                this.overlay.BackColor = value;
                this.overlay.TransparencyKey = value;
            }
        }

        public bool StickyWindow { get; set; }
        public Color BackgroundColor { get; set; }
        public Color ActiveFormColor { get; set; }
        public Color InactiveFormColor { get; set; }

        public int CornerRadius
        {
            get => this.cornerRadius;
            set
            {
                this.cornerRadius = value;
                this.Invalidate();
            }
        }

        public int ControlBoxHeight
        {
            get => this.controlBoxHeight;
            set
            {
                this.controlBoxHeight = value;
                this.LayoutOverlay();
                this.Invalidate();
            }
        }

        /// <summary>A linear gradient from BackgroundColor to color2.</summary>
        public void SetBackGroundBrush(Color color2, LinearGradientMode mode)
        {
            this.backgroundBrush = Gradient(color2, mode);
        }

        /// <summary>The hatch in color2 over BackgroundColor.</summary>
        public void SetBackGroundBrush(HatchStyle hatch, Color color2)
        {
            this.backgroundBrush = Hatch(hatch, color2);
        }

        /// <summary>A linear gradient from the active or inactive colour to color2.</summary>
        public void SetControlBoxBrush(Color color2, LinearGradientMode mode)
        {
            this.controlBoxBrush = Gradient(color2, mode);
        }

        /// <summary>The hatch in color2 over the active or inactive colour.</summary>
        public void SetControlBoxBrush(HatchStyle hatch, Color color2)
        {
            this.controlBoxBrush = Hatch(hatch, color2);
        }

        private static Func<Color, Rectangle, Brush> Gradient(Color color2, LinearGradientMode mode)
        {
            return (color1, bounds) => new LinearGradientBrush(bounds, color1, color2, mode);
        }

        private static Func<Color, Rectangle, Brush> Hatch(HatchStyle hatch, Color color2)
        {
            return (color1, bounds) => new HatchBrush(hatch, color2, color1);
        }

        /// <summary>
        /// Keeps the button container at the right end of the control box, and the overlay over the
        /// client area below it, shown while this form is shown and not minimized.
        /// </summary>
        private void LayoutOverlay()
        {
            this.controlBoxPanel.SetBounds(this.ClientSize.Width - this.controlBoxPanel.Width - 3, 0, this.controlBoxPanel.Width, this.controlBoxHeight);
            if (this.IsHandleCreated)
            {
                // The form is borderless: its client area starts at its Location.
                this.overlay.Bounds = new Rectangle(this.Left, this.Top + this.controlBoxHeight, this.ClientSize.Width, this.ClientSize.Height - this.controlBoxHeight);
                this.overlay.Visible = this.Visible && this.WindowState != FormWindowState.Minimized;
            }
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            this.LayoutOverlay();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.LayoutOverlay();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            this.LayoutOverlay();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            this.overlay.Close();
            base.OnFormClosed(e);
        }

        private void StForm_Activated(object sender, EventArgs e)
        {
            this.active = true;
            this.Invalidate();
        }

        private void StForm_Deactivate(object sender, EventArgs e)
        {
            this.active = false;
            this.Invalidate();
        }

        private void MinimizeButton_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void MaximizeButton_Click(object sender, EventArgs e)
        {
            this.WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void HelpStButton_Click(object sender, EventArgs e)
        {
            this.OnHelpButtonClicked(new CancelEventArgs());
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.dragging = e.Button == MouseButtons.Left && e.Y < this.controlBoxHeight;
            this.dragStart = e.Location;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.dragging = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!this.dragging || e.Button != MouseButtons.Left)
            {
                return;
            }
            Point location = new Point(this.Left + e.X - this.dragStart.X, this.Top + e.Y - this.dragStart.Y);
            if (this.StickyWindow)
            {
                Rectangle area = Screen.FromControl(this).WorkingArea;
                if (Math.Abs(location.X - area.Left) <= StickyGap)
                {
                    location.X = area.Left;
                }
                else if (Math.Abs(area.Right - location.X - this.Width) <= StickyGap)
                {
                    location.X = area.Right - this.Width;
                }
                if (Math.Abs(location.Y - area.Top) <= StickyGap)
                {
                    location.Y = area.Top;
                }
                else if (Math.Abs(area.Bottom - location.Y - this.Height) <= StickyGap)
                {
                    location.Y = area.Bottom - this.Height;
                }
            }
            this.Location = location;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle client = this.ClientRectangle;
            if (client.Width > 0 && client.Height > 0)
            {
                Graphics g = e.Graphics;
                using (SolidBrush key = new SolidBrush(this.TransparencyKey))
                {
                    g.FillRectangle(key, client);
                }
                using (GraphicsPath shape = StButton.RoundedRectangle(client, this.cornerRadius))
                {
                    g.SetClip(shape);
                }
                using (Brush background = this.backgroundBrush(this.BackgroundColor, client))
                {
                    g.FillRectangle(background, client);
                }
                Rectangle box = new Rectangle(0, 0, client.Width, this.controlBoxHeight);
                if (box.Height > 0)
                {
                    using (Brush brush = this.controlBoxBrush(this.active ? this.ActiveFormColor : this.InactiveFormColor, box))
                    {
                        g.FillRectangle(brush, box);
                    }
                    Rectangle caption = new Rectangle(8, 0, this.controlBoxPanel.Left - 8, box.Height);
                    TextRenderer.DrawText(g, this.Text, this.Font, caption, this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
                g.ResetClip();
            }
            base.OnPaint(e);
        }

        private void InitializeComponent()
        {
            this.TPanel = new Panel();
            this.overlay = new Form();
            this.controlBoxPanel = new Panel();
            this.MinimizeButton = new StButton();
            this.MaximizeButton = new StButton();
            this.CloseButton = new StButton();
            this.HelpStButton = new StButton();
            this.overlay.SuspendLayout();
            this.controlBoxPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TPanel
            // 
            this.TPanel.Dock = DockStyle.Fill;
            this.TPanel.Name = "TPanel";
            // 
            // overlay
            // 
            this.overlay.Controls.Add(this.TPanel);
            this.overlay.FormBorderStyle = FormBorderStyle.None;
            this.overlay.Name = "overlay";
            this.overlay.Owner = this;
            this.overlay.ShowInTaskbar = false;
            this.overlay.StartPosition = FormStartPosition.Manual;
            this.overlay.Activated += new EventHandler(this.StForm_Activated);
            this.overlay.Deactivate += new EventHandler(this.StForm_Deactivate);
            // 
            // controlBoxPanel
            // 
            this.controlBoxPanel.BackColor = Color.Transparent;
            this.controlBoxPanel.Controls.Add(this.HelpStButton);
            this.controlBoxPanel.Controls.Add(this.MinimizeButton);
            this.controlBoxPanel.Controls.Add(this.MaximizeButton);
            this.controlBoxPanel.Controls.Add(this.CloseButton);
            this.controlBoxPanel.Name = "controlBoxPanel";
            this.controlBoxPanel.Size = new Size(66, 26);
            // 
            // MinimizeButton, MaximizeButton, CloseButton, HelpStButton
            // 
            this.MinimizeButton.Name = "MinimizeButton";
            this.MinimizeButton.Click += new EventHandler(this.MinimizeButton_Click);
            this.MaximizeButton.Name = "MaximizeButton";
            this.MaximizeButton.Click += new EventHandler(this.MaximizeButton_Click);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            this.HelpStButton.Name = "HelpStButton";
            this.HelpStButton.Click += new EventHandler(this.HelpStButton_Click);
            // 
            // StForm
            // 
            this.ActiveFormColor = Color.SteelBlue;
            this.BackgroundColor = Color.Black;
            this.ClientSize = new Size(300, 300);
            this.ControlBoxHeight = 26;
            this.Controls.Add(this.controlBoxPanel);
            this.CornerRadius = 10;
            this.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.InactiveFormColor = Color.Gray;
            this.Name = "StForm";
            this.OverlayKey = Color.Magenta;
            this.SetBackGroundBrush(Color.DimGray, LinearGradientMode.Vertical);
            this.SetControlBoxBrush(Color.DarkSlateGray, LinearGradientMode.Horizontal);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.Activated += new EventHandler(this.StForm_Activated);
            this.Deactivate += new EventHandler(this.StForm_Deactivate);
            this.overlay.ResumeLayout(false);
            this.controlBoxPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
