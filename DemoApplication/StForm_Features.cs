/*
 * Demo window for a semitransparent form: its controls edit the form's opacity, corner radius,
 * control box height, colours and brushes live. The constructor sets each slider's range and
 * starting value from the form's current properties, then attaches the slider handlers. On Load,
 * the colour pickers and combo boxes are filled and their handlers attached. Brush edits go
 * through brush_Changed or borderBrush_Changed, which rebuild a hatch or gradient brush depending
 * on the checked radio button and repaint. The radio handlers also swap which combo and label are
 * visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SemitransparentForm;
using System.Drawing.Drawing2D;

namespace DemoApplication
{
    public partial class StForm_Features : StForm
    {
        public StForm_Features()
        {
            InitializeComponent();

            // Only the close button's corner radius is changed here; the other control box buttons
            // keep the values the designer left.
            CloseButton.CornerRadius = 4;

            CtlOpacity.Text = "Opacity";
            CtlCornerRadius.Text = "Corner Radius";
            CtlControlBoxHeight.Text = "ControlBoxHeight";

            // The trackbar and the numeric box get the same maximum, so both show the same range:
            // 0–100 for opacity, 0–20 for radius, 0–50 for height.
            CtlOpacity.trackBar.Maximum = 100;
            CtlOpacity.numericUpDown.Maximum = 100;

            CtlCornerRadius.trackBar.Maximum = 20;
            CtlCornerRadius.numericUpDown.Maximum = 20;

            CtlControlBoxHeight.trackBar.Maximum = 50;
            CtlControlBoxHeight.numericUpDown.Maximum = 50;

            // Opacity is a fraction, so it is scaled to the 0–100 slider range; the designer's 0.6
            // becomes 60.
            CtlOpacity.Value = Convert.ToInt32(Opacity * 100);
            CtlCornerRadius.Value = CornerRadius;
            CtlControlBoxHeight.Value = ControlBoxHeight;

            // The handlers are attached only after the starting values are set, so loading those
            // values does not write them back to the form.
            CtlOpacity.ValueChanged += new EventHandler(opacityTrackBar_ValueChanged);
            CtlCornerRadius.ValueChanged += new EventHandler(cornerRadiusTrackBar_ValueChanged);
            CtlControlBoxHeight.ValueChanged += new EventHandler(boxHeight_ValueChanged);

            Load += new EventHandler(StForm_Features_Load);
        }

        void StForm_Features_Load(object sender, EventArgs e)
        {
            // This colour is in place before the hatch combo gets its selection below, so the
            // first background brush uses it.
            cpBgColor.Color = Color.FromArgb(45, 45, 45);
            cpBgColor.ColorChanged += new EventHandler(brush_Changed);
            cpBackgroundColor.Color = BackgroundColor;
            cpBackgroundColor.ColorChanged += new EventHandler(backgroundColor_Changed);

            // Each picker gets its value before its handler is attached, so filling them changes
            // nothing on the form.
            cpActiveColor.Color = ActiveFormColor;
            cpActiveColor.ColorChanged += new EventHandler(activeColor_Changed);
            
            cpInactiveColor.Color = InactiveFormColor;
            cpInactiveColor.ColorChanged += new EventHandler(inactiveColor_Changed);

            cpCtrlBoxColor.Color = Color.DarkSlateGray;
            cpCtrlBoxColor.ColorChanged += new EventHandler(borderBrush_Changed);

            cbBgHatchPattern.SelectedIndexChanged += new EventHandler(brush_Changed);
            Array values = Enum.GetValues(typeof(HatchStyle));
            for (int i = 0; i < values.Length; i++)
            {
                cbBgHatchPattern.Items.Add(values.GetValue(i));
                cbCtrlBHatchPattern.Items.Add(values.GetValue(i));
            }
            // Setting the selection here fires brush_Changed, because its handler was attached
            // above. The designer leaves the hatch radio checked, so that call reads only the
            // hatch combo and applies the initial background brush.
            cbBgHatchPattern.SelectedItem = HatchStyle.Weave;
            // This selection is made before borderBrush_Changed is attached, so it does not fire
            // it.
            cbCtrlBHatchPattern.SelectedItem = HatchStyle.Percent25;
            cbCtrlBHatchPattern.SelectedIndexChanged +=new EventHandler(borderBrush_Changed);
            cbCtrlBGradientType.SelectedIndexChanged += new EventHandler(borderBrush_Changed);
            
            Array g = Enum.GetValues(typeof(LinearGradientMode));
            for (int i = 0; i < g.Length; i++)
            {
                cbBgGradientType.Items.Add(g.GetValue(i));
                cbCtrlBGradientType.Items.Add(g.GetValue(i));
            }
            cbBgGradientType.SelectedItem = LinearGradientMode.BackwardDiagonal;
            // This fires borderBrush_Changed, which was attached above. The designer leaves the
            // control box gradient radio checked, so the handler reads this Horizontal value and
            // applies the first control box brush.
            cbCtrlBGradientType.SelectedItem = LinearGradientMode.Horizontal;
            // Attached after the selection above, so picking BackwardDiagonal does not fire
            // brush_Changed.
            cbBgGradientType.SelectedIndexChanged +=new EventHandler(brush_Changed);
        }

        void brush_Changed(object sender, EventArgs e)
        {
            // The radio state chooses the brush type. The gradient branch takes the colour and
            // then the mode, while the hatch branch takes the style first.
            if (rbBgGradient.Checked == true) 
            {
            SetBackGroundBrush(cpBgColor.Color, (LinearGradientMode)cbBgGradientType.SelectedItem);
            }
            else {
            SetBackGroundBrush((HatchStyle)cbBgHatchPattern.SelectedItem, cpBgColor.Color);
            }

            // Refresh repaints the form at once so the new brush shows.
            Refresh();
        }

        void borderBrush_Changed(object sender, EventArgs e)
        {
            if (rbCtrlBGradient.Checked == true)
            {
                SetControlBoxBrush(cpCtrlBoxColor.Color, (LinearGradientMode)cbCtrlBGradientType.SelectedItem);
            }
            else
            {
                SetControlBoxBrush((HatchStyle)cbCtrlBHatchPattern.SelectedItem, cpCtrlBoxColor.Color);
            }
            
            Refresh();
        }

        void backgroundColor_Changed(object sender, EventArgs e)
        {
            BackgroundColor = cpBackgroundColor.Color;
            Refresh();
        }

        void activeColor_Changed(object sender, EventArgs e)
        {
            ActiveFormColor = cpActiveColor.Color;
            Refresh();
        }

        void inactiveColor_Changed(object sender, EventArgs e)
        {
            InactiveFormColor = cpInactiveColor.Color;
            Refresh();
        }

        void opacityTrackBar_ValueChanged(object sender, System.EventArgs e)
        {
            // The slider's 0–100 value is turned back into a fraction; for example, 35 becomes
            // 0.35.
            Opacity = Convert.ToDouble(CtlOpacity.trackBar.Value) / 100.00;
        }

        void cornerRadiusTrackBar_ValueChanged(object sender, EventArgs e)
        {
            CornerRadius = CtlCornerRadius.trackBar.Value;
        }

        void boxHeight_ValueChanged(object sender, System.EventArgs e)
        {
            ControlBoxHeight = CtlControlBoxHeight.trackBar.Value;
        }

        private void rbBg_CheckedChanged(object sender, EventArgs e)
        {
            // Only the hatch radio raises this event, so the branch reads the gradient radio's
            // state instead of the sender.
            if (rbBgGradient.Checked == true)
            {
                lbBgGradientType.Visible = true;
                cbBgGradientType.Visible = true;
                lbBgHatchPattern.Visible = false;
                cbBgHatchPattern.Visible = false;
            }
            else
            {
                lbBgGradientType.Visible = false;
                cbBgGradientType.Visible = false;
                lbBgHatchPattern.Visible = true;
                cbBgHatchPattern.Visible = true;
            }

            // The brush is rebuilt right away, so switching modes shows the other brush without
            // waiting for a combo change.
            brush_Changed(sender, e);
        }

        private void rbCtrlBHatchStyle_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCtrlBGradient.Checked == true)
            {
                lbCtrlBGradientType.Visible = true;
                cbCtrlBGradientType.Visible = true;
                lbCtrlBHatchPattern.Visible = false;
                cbCtrlBHatchPattern.Visible = false;
            }
            else
            {
                lbCtrlBGradientType.Visible = false;
                cbCtrlBGradientType.Visible = false;
                lbCtrlBHatchPattern.Visible = true;
                cbCtrlBHatchPattern.Visible = true;
            }

            // The control box brush is rebuilt with the newly chosen mode.
            borderBrush_Changed(sender, e);
        }
    }
}
