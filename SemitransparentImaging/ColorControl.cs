/*
 * Lets the user shift the red, green and blue levels of the picture in a chosen PictureBox, and
 * renders the result on a background thread so the UI stays responsive. The ActivePictureBox
 * setter loads that box's image file into sourceBitmap, and each slider change stores the three
 * offsets and signals updateEvent. ProcessLoop then wakes, copies sourceBitmap under sourceLock
 * and passes the copy to ImageProcessing.Color. RefreshPicture hands the result back to the UI
 * thread. sourceLock guards the box and bitmap pair that the setter, the worker and Dispose all
 * share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SemitransparentImaging.Properties;
namespace SemitransparentImaging
{
	/// <summary>
	/// Shifts the red, green and blue channels of the active picture.
	/// </summary>
	public class ColorControl : UserControl
	{
		private PictureBox activePictureBox;
		private Bitmap sourceBitmap;
		public Thread thread;
		/// <summary>
		/// Auto-reset, so several Sets made while a render is running collapse into one further
		/// wake-up, and that render uses the latest offsets.
		/// </summary>
		private AutoResetEvent updateEvent;
		private object sourceLock = new object();
		/// <summary>
		/// Signed offsets in the range -255 to 255, written on the UI thread and read by the worker
		/// when it calls ImageProcessing.Color.
		/// </summary>
		private int red;
		private int green;
		private int blue;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ControlSet CtrlRed;
		public ControlSet CtrlGreen;
		public ControlSet CtrlBlue;

		public PictureBox ActivePictureBox
		{
			set
			{
				// A null box is ignored, and setting the current box again keeps its loaded bitmap
				// rather than reading the file anew.
				if (value != null)
				{
                    if (activePictureBox != value)
					{
						// The worker copies sourceBitmap under the same lock, so it never reads one
						// that is being disposed or a box paired with another box's bitmap.
						lock (sourceLock)
						{
							activePictureBox = value;
							try
							{
								if (sourceBitmap != null)
								{
									sourceBitmap.Dispose();
								}
							}
							catch
							{
							}
							sourceBitmap = null;
							// With no image file the bitmap stays null, and the worker skips
							// rendering until another box is set.
							if (activePictureBox.ImageLocation != null)
							{
								sourceBitmap = new Bitmap(activePictureBox.ImageLocation);
							}
						}
					}
				}
			}

			get
			{
				return activePictureBox;
			}
		}

		public ColorControl()
		{
			InitializeComponent();

			//system setup
			CtrlRed.Text = "Red";
			CtrlGreen.Text = "Green";
			CtrlBlue.Text = "Blue";

			CtrlRed.ValueChanged += OnValueChanged;
			CtrlGreen.ValueChanged += OnValueChanged;
			CtrlBlue.ValueChanged += OnValueChanged;

			updateEvent = new AutoResetEvent(false);
			// The worker can start before the ranges below are set, because it does nothing until
			// updateEvent is signalled.
			thread = new Thread(new ThreadStart(ProcessLoop));
			thread.Name = "Color";
			// Background, so the endless loop does not keep the process alive after the forms
			// close.
			thread.IsBackground = true;
			thread.Start();

			// Each channel takes a signed offset, so the track bar and the numeric box share the
			// range -255 to 255.
			CtrlRed.trackBar.Minimum = -255;
			CtrlRed.trackBar.Maximum = 255;
			CtrlRed.numericUpDown.Minimum = -255;
			CtrlRed.numericUpDown.Maximum = 255;

			CtrlGreen.trackBar.Minimum = -255;
			CtrlGreen.trackBar.Maximum = 255;
			CtrlGreen.numericUpDown.Minimum = -255;
			CtrlGreen.numericUpDown.Maximum = 255;


			CtrlBlue.trackBar.Minimum = -255;
			CtrlBlue.trackBar.Maximum = 255;
			CtrlBlue.numericUpDown.Minimum = -255;
			CtrlBlue.numericUpDown.Maximum = 255;

		}

		private void OnValueChanged(object sender, EventArgs e)
		{
			// All three values are read again on every change, whichever slider moved.
			red = CtrlRed.trackBar.Value;
			green = CtrlGreen.trackBar.Value;
			blue = CtrlBlue.trackBar.Value;

			updateEvent.Set();
		}

		private void ProcessLoop()
		{
			while (true)
			{
				updateEvent.WaitOne();
				PictureBox pictureBox = null;
				Bitmap picture = null;
				lock (sourceLock)
				{
					if (ActivePictureBox != null)
					{
						if (sourceBitmap != null)
						{
							pictureBox = ActivePictureBox;
							// The copy is made inside the lock, so processing runs outside it on a
							// bitmap that the setter and Dispose cannot release.
							picture = new Bitmap(sourceBitmap);
						}
					}
				}
				// When no box or image is loaded, the wake-up is used up without rendering.
				if (picture != null)
				{
					RefreshPicture(pictureBox, ImageProcessing.Color(picture, red,green, blue));
				}
			}
		}

		private delegate void RefreshDelegate();
		private void RefreshPicture(PictureBox pictureBox, Image image)
		{
			try
			{
				// The image is swapped and the one it replaces released on the UI thread, which paints it.
				RefreshDelegate payloadDelegate = delegate { ImageProcessing.Show(pictureBox, image); };
				// Invoke blocks the worker until the UI thread has shown the image, so the next
				// render never starts while one still awaits display; any exception from the call
				// is discarded.
				Invoke(payloadDelegate);
			}
			catch
			{
			}	
		}

		public void RefreshValues()
		{
			CtrlGreen.numericUpDown.Value = 0;
			CtrlRed.numericUpDown.Value = 0;
			CtrlBlue.numericUpDown.Value = 0;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void  Dispose(bool disposing)
		{
			if (disposing)
			{
				if ( components != null )
					components.Dispose();
				// The lock stops the bitmap from being disposed while the worker is copying it.
				lock (sourceLock)
				{
					try
					{
						if (sourceBitmap != null)
						{
							sourceBitmap.Dispose();
						}
					}
					catch
					{
					}
					sourceBitmap = null;
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.CtrlBlue = new SemitransparentImaging.ControlSet();
			this.CtrlGreen = new SemitransparentImaging.ControlSet();
			this.CtrlRed = new SemitransparentImaging.ControlSet();
			this.SuspendLayout();
			// 
			// CtrlBlue
			// 
			this.CtrlBlue.BackColor = System.Drawing.Color.Transparent;
			this.CtrlBlue.Location = new System.Drawing.Point(3, 94);
			this.CtrlBlue.Name = "CtrlBlue";
			this.CtrlBlue.Size = new System.Drawing.Size(173, 63);
			this.CtrlBlue.TabIndex = 2;
			this.CtrlBlue.Value = 0;
			// 
			// CtrlGreen
			// 
			this.CtrlGreen.BackColor = System.Drawing.Color.Transparent;
			this.CtrlGreen.Location = new System.Drawing.Point(2, 47);
			this.CtrlGreen.Name = "CtrlGreen";
			this.CtrlGreen.Size = new System.Drawing.Size(173, 63);
			this.CtrlGreen.TabIndex = 1;
			this.CtrlGreen.Value = 0;
			// 
			// CtrlRed
			// 
			this.CtrlRed.BackColor = System.Drawing.Color.Transparent;
			this.CtrlRed.Location = new System.Drawing.Point(3, 2);
			this.CtrlRed.Name = "CtrlRed";
			this.CtrlRed.Size = new System.Drawing.Size(173, 63);
			this.CtrlRed.TabIndex = 0;
			this.CtrlRed.Value = 0;
			// 
			// BrightnessContrastControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.CtrlBlue);
			this.Controls.Add(this.CtrlGreen);
			this.Controls.Add(this.CtrlRed);
			this.Name = "BrightnessContrastControl";
			this.Size = new System.Drawing.Size(179, 146);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
