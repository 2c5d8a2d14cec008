/*
 * Keeps a track bar and a number box in step so either one drives a single integer, raised to
 * listeners through ValueChanged. A user change in one control is copied into the other only when
 * they differ, so the second control's own event finds them equal and stops there. The Value
 * setter moves both and always raises the event. Both controls start narrow (track bar 0 to 10,
 * number box 0 to 255), so owners widen both ranges together.
 */
namespace SemitransparentImaging
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Pairs a label, a track bar and a number box that mirror each other and report one
    /// ValueChanged.
    /// </summary>
    public class ControlSet : UserControl
    {
        // Events
        public event EventHandler ValueChanged;

        // Fields
        private IContainer components;
        public Label label;
        public NumericUpDown numericUpDown;
        public STTrackBar trackBar;

        // Methods
        public ControlSet()
        {
            this.InitializeComponent();
            this.numericUpDown.ValueChanged += numericUpDown_ValueChanged;
            this.trackBar.Scroll += trackBar_Scroll;
        }

        private void trackBar_Scroll(object sender, EventArgs e)
        {
            // The inequality check stops the two handlers from feeding each other, so one user
            // change raises ValueChanged once.
            if (this.numericUpDown.Value != this.trackBar.Value)
            {
                // Setting the number box raises its ValueChanged; that handler sees equal values
                // and returns without a second event.
                this.numericUpDown.Value = this.trackBar.Value;
                if (this.ValueChanged != null)
                {
                    this.ValueChanged(sender, e);
                }
            }
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Decimal values are rounded to int here; if the track bar already matches, no event
            // is raised.
            if (this.trackBar.Value != Convert.ToInt32(this.numericUpDown.Value))
            {
                // Convert.ToInt32 rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
                this.trackBar.Value = Convert.ToInt32(this.numericUpDown.Value);
                if (this.ValueChanged != null)
                {
                    this.ValueChanged(sender, e);
                }
            }
        }

        // Properties
        public int Value
        {
            get => this.trackBar.Value;
            set
            {
                // Track bar is set first so the number box handler sees equal values and stays
                // silent; this setter then raises ValueChanged itself with null arguments.
                this.trackBar.Value = value;
                // The number box throws on values outside its Minimum to Maximum, so its range
                // must cover every value passed here.
                this.numericUpDown.Value = Convert.ToDecimal(value);
                if (this.ValueChanged != null)
                {
                    // Listeners get null sender and arguments on this path and must not rely on
                    // them.
                    this.ValueChanged(null, null);
                }
            }
        }

        public string Text
        {
            get => this.label.Text;
            // This Text hides Control.Text rather than overriding it, so code holding a Control
            // reference reads the base text, not the label.
            set => this.label.Text = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label = new Label();
            this.numericUpDown = new NumericUpDown();
            this.trackBar = new STTrackBar();
            this.numericUpDown.BeginInit();
            this.SuspendLayout();
            this.label.AutoSize = true;
            this.label.ForeColor = Color.LightGray;
            this.label.Location = new Point(0, 2);
            this.label.Name = "label";
            this.label.Size = new Size(29, 13);
            this.label.TabIndex = 0;
            this.label.Text = "label";
            this.numericUpDown.Location = new Point(134, 19);
            this.numericUpDown.Maximum = 255;
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new Size(35, 20);
            this.numericUpDown.TabIndex = 2;
            this.trackBar.BackColor = Color.Transparent;
            this.trackBar.BorderColor = SystemColors.ActiveBorder;
            this.trackBar.DrawTickLineAndText = false;
            this.trackBar.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.trackBar.ForeColor = Color.FromArgb(123, 125, 123);
            this.trackBar.IndentHeight = 4;
            this.trackBar.IndentWidth = 4;
            this.trackBar.Location = new Point(4, 16);
            this.trackBar.Maximum = 10;
            this.trackBar.Minimum = 0;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new Size(124, 30);
            this.trackBar.TabIndex = 3;
            this.trackBar.TextTickStyle = TickStyle.None;
            this.trackBar.TickColor = Color.FromArgb(148, 146, 148);
            this.trackBar.TickHeight = 4;
            this.trackBar.TickStyle = TickStyle.None;
            this.trackBar.TrackerColor = Color.FromArgb(24, 130, 198);
            this.trackBar.TrackerSize = new Size(9, 16);
            this.trackBar.TrackLineColor = Color.FromArgb(90, 93, 90);
            this.trackBar.TrackLineHeight = 3;
            this.trackBar.Value = 0;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.trackBar);
            this.Controls.Add(this.numericUpDown);
            this.Controls.Add(this.label);
            this.Name = "ControlSet";
            this.Size = new Size(174, 60);
            this.numericUpDown.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
