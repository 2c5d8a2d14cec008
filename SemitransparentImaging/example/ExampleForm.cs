namespace SemitransparentImaging.Example
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Does the host's part for the imaging controls: shows the picture file named on the command
    /// line and lets the three controls adjust it; Reset brings the original back.
    /// </summary>
    public class ExampleForm : Form
    {
        // Fields
        private PictureBox pictureBox;
        private BrightnessContrastControl brightnessContrastControl;
        private ColorControl colorControl;
        private GammaControl gammaControl;
        private Button resetButton;

        // Methods
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // The first command-line argument is required and is taken as the picture's path; Run
            // returns when the form closes.
            Application.Run(new ExampleForm(args[0]));
        }

        public ExampleForm(string imageLocation)
        {
            this.InitializeComponent();
            // The controls read the file behind ImageLocation, so it is set before they get the box.
            this.pictureBox.ImageLocation = imageLocation;
            this.brightnessContrastControl.ActivePictureBox = this.pictureBox;
            this.colorControl.ActivePictureBox = this.pictureBox;
            this.gammaControl.ActivePictureBox = this.pictureBox;
        }

        private void resetButton_Click(object sender, EventArgs e)
        {
            // RefreshValues brings each control back to its starting values and the box back to
            // the picture as loaded.
            this.brightnessContrastControl.RefreshValues();
            this.colorControl.RefreshValues();
            this.gammaControl.RefreshValues();
        }

        private void InitializeComponent()
        {
            this.pictureBox = new PictureBox();
            this.brightnessContrastControl = new BrightnessContrastControl();
            this.colorControl = new ColorControl();
            this.gammaControl = new GammaControl();
            this.resetButton = new Button();
            this.SuspendLayout();
            // 
            // brightnessContrastControl
            // 
            this.brightnessContrastControl.Location = new Point(5, 5);
            this.brightnessContrastControl.Name = "brightnessContrastControl";
            // 
            // colorControl
            // 
            this.colorControl.Location = new Point(5, 120);
            this.colorControl.Name = "colorControl";
            this.colorControl.Size = new Size(179, 160);
            // 
            // gammaControl
            // 
            this.gammaControl.Location = new Point(5, 285);
            this.gammaControl.Name = "gammaControl";
            this.gammaControl.Size = new Size(179, 160);
            // 
            // resetButton
            // 
            this.resetButton.Location = new Point(10, 450);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new Size(75, 25);
            this.resetButton.Text = "Reset";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new EventHandler(this.resetButton_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new Point(190, 5);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(400, 470);
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // ExampleForm
            // 
            this.BackColor = Color.FromArgb(45, 45, 45);
            this.ClientSize = new Size(600, 485);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.brightnessContrastControl);
            this.Controls.Add(this.colorControl);
            this.Controls.Add(this.gammaControl);
            this.Controls.Add(this.resetButton);
            this.Name = "ExampleForm";
            this.Text = "Semitransparent Imaging";
            this.ResumeLayout(false);
        }
    }
}
