/*
 * A WinForms user control pairs two slider sets, brightness and contrast, each limited to
 * -100..100, with a background thread that re-renders whichever picture box is assigned to it.
 * Assigning a box loads a fresh bitmap from its ImageLocation under a lock. Each slider change
 * stores the track bar value and signals an auto-reset event. The worker wakes, copies the bitmap
 * under the same lock, applies both adjustments off the UI thread and passes the result back
 * through Invoke.
 */
namespace SemitransparentImaging
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class BrightnessContrastControl : UserControl
    {
        // Fields
        private PictureBox pictureBox;
        /// <summary>
        /// Unadjusted original loaded from the box's file, only read or replaced under bitmapLock;
        /// renders work on copies of it.
        /// </summary>
        private Bitmap bitmap;
        public Thread thread;
        /// <summary>
        /// Auto-reset, so several quick slider changes before the worker wakes collapse into one
        /// pass using the latest values.
        /// </summary>
        private AutoResetEvent updateEvent;
        private object bitmapLock = new object();
        /// <summary>
        /// Last slider values, written by the UI-thread handlers and read by the worker when it
        /// builds each frame.
        /// </summary>
        private int intContrastValue;
        private int intBrightnessValue;
        private IContainer components;
        public ControlSet ctrlBrightness;
        public ControlSet ctrlContrast;

        public PictureBox ActivePictureBox
        {
            get => this.pictureBox;
            set
            {
                // Assigning the same box again keeps the existing bitmap.
                if (value != null && this.pictureBox != value)
                {
                    // The worker copies the bitmap under the same lock, so it never reads one
                    // that is being disposed or a box paired with another box's bitmap.
                    lock (this.bitmapLock)
                    {
                        this.pictureBox = value;
                        try
                        {
                            if (this.bitmap != null)
                            {
                                this.bitmap.Dispose();
                                this.bitmap = null;
                            }
                        }
                        catch
                        {
                        }
                        // With no ImageLocation the bitmap stays null, and the worker skips
                        // rendering until a box with a file is assigned.
                        if (this.pictureBox.ImageLocation != null)
                        {
                            // Loading from the path rather than the displayed image means every
                            // adjustment starts from the file's pixels, not from an already
                            // adjusted frame.
                            this.bitmap = new Bitmap(this.pictureBox.ImageLocation);
                        }
                    }
                }
            }
        }

        // Methods
        public BrightnessContrastControl()
        {
            this.InitializeComponent();
            this.ctrlBrightness.Text = "Brightness";
            this.ctrlContrast.Text = "Contrast";
            this.ctrlBrightness.ValueChanged += ctrlBrightness_ValueChanged;
            this.ctrlContrast.ValueChanged += ctrlContrast_ValueChanged;
            this.updateEvent = new AutoResetEvent(false);
            // The loop never exits; IsBackground keeps the thread from holding the process open
            // after the forms close.
            this.thread = new Thread(this.ProcessLoop);
            this.thread.Name = "Brightness/Contrast";
            this.thread.IsBackground = true;
            this.thread.Start();
            this.ctrlContrast.trackBar.Minimum = -100;
            this.ctrlContrast.trackBar.Maximum = 100;
            this.ctrlContrast.numericUpDown.Minimum = -100;
            this.ctrlContrast.numericUpDown.Maximum = 100;
            this.ctrlBrightness.trackBar.Minimum = -100;
            this.ctrlBrightness.trackBar.Maximum = 100;
            this.ctrlBrightness.numericUpDown.Minimum = -100;
            this.ctrlBrightness.numericUpDown.Maximum = 100;
        }

        private void ctrlContrast_ValueChanged(object sender, EventArgs e)
        {
            // Storing before Set ensures the worker, once woken, sees this value.
            this.intContrastValue = this.ctrlContrast.trackBar.Value;
            this.updateEvent.Set();
        }

        private void ctrlBrightness_ValueChanged(object sender, EventArgs e)
        {
            this.intBrightnessValue = this.ctrlBrightness.trackBar.Value;
            this.updateEvent.Set();
        }

        private void ProcessLoop()
        {
            while (true)
            {
                // Blocks until a slider moves; assigning a new active box alone does not trigger a
                // render.
                this.updateEvent.WaitOne();
                PictureBox box = null;
                Bitmap copy = null;
                lock (this.bitmapLock)
                {
                    if (this.ActivePictureBox != null)
                    {
                        if (this.bitmap != null)
                        {
                            box = this.ActivePictureBox;
                            // Only the copy happens inside the lock, so the UI thread waits just
                            // for that and not for the image processing.
                            copy = new Bitmap(this.bitmap);
                        }
                    }
                }
                if (copy != null)
                {
                    // Each pass applies both adjustments to a fresh copy of the original, brightness
                    // and then contrast. Convert.ToSByte succeeds here because the range is clamped
                    // to -100..100; values outside -128..127 would throw.
                    this.RefreshActiveControl(box, ImageProcessing.Contrast(ImageProcessing.Brightness(copy, this.intBrightnessValue), Convert.ToSByte(this.intContrastValue)));
                }
            }
        }

        /// <summary>
        /// The box captured alongside the copy is used, so a result lands on the box that supplied
        /// its bitmap even if the active box changed meanwhile.
        /// </summary>
        private void RefreshActiveControl(PictureBox box, Image image)
        {
            try
            {
                RefreshDelegate method = delegate { ImageProcessing.Show(box, image); };
                // The image is swapped and the one it replaces released on the UI thread, which
                // paints it, so it is marshalled through Invoke; the exception is swallowed if the
                // handle is gone.
                this.Invoke(method);
            }
            catch
            {
            }
        }

        public void RefreshValues()
        {
            this.ctrlContrast.numericUpDown.Value = 0;
            this.ctrlBrightness.numericUpDown.Value = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The lock keeps the worker from copying a bitmap mid-dispose; afterwards it finds
                // the bitmap null and skips rendering.
                lock (this.bitmapLock)
                {
                    try
                    {
                        if (this.bitmap != null)
                        {
                            this.bitmap.Dispose();
                            this.bitmap = null;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out brightness above contrast, both starting at zero.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlContrast = new ControlSet();
            this.ctrlBrightness = new ControlSet();
            this.SuspendLayout();
            // 
            // ctrlContrast
            // 
            this.ctrlContrast.BackColor = Color.Transparent;
            this.ctrlContrast.Location = new Point(2, 47);
            this.ctrlContrast.Name = "ctrlContrast";
            this.ctrlContrast.Size = new Size(173, 63);
            this.ctrlContrast.TabIndex = 1;
            this.ctrlContrast.Value = 0;
            // 
            // ctrlBrightness
            // 
            this.ctrlBrightness.BackColor = Color.Transparent;
            this.ctrlBrightness.Location = new Point(3, 2);
            this.ctrlBrightness.Name = "ctrlBrightness";
            this.ctrlBrightness.Size = new Size(173, 63);
            this.ctrlBrightness.TabIndex = 0;
            this.ctrlBrightness.Value = 0;
            // 
            // BrightnessContrastControl
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.ctrlContrast);
            this.Controls.Add(this.ctrlBrightness);
            this.Name = "BrightnessContrastControl";
            this.Size = new Size(179, 110);
            this.ResumeLayout(false);
        }

        // Nested Types

        private delegate void RefreshDelegate();
    }
}
