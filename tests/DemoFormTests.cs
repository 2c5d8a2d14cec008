/*
 * Drives the demo form through its settings controls and checks what it paints, how its control
 * box buttons act and how dragging moves it. Each test gets a fresh, shown form from the
 * constructor and disposes it afterwards. The form's private fields and protected handlers are
 * reached by reflection through Get and Call, and Draw renders the form into a bitmap so pixel
 * colours can be checked. The assembly attribute runs tests one at a time, since they show forms
 * and pump messages with Application.DoEvents.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using DemoApplication;
using SemitransparentImaging;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SemitransparentTests
{
    /// <summary>The demo form shown as Program shows it, driven through its own settings.</summary>
    public class DemoFormTests : IDisposable
    {
        private readonly StForm_Features form = new StForm_Features();

        public DemoFormTests()
        {
            // Showing the form and pumping pending messages lets handles and the overlay form
            // exist before any test reads them.
            this.form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            this.form.Dispose();
        }

        private T Get<T>(string name)
        {
            // Reads a private instance field by name; a misspelt name makes GetField return null
            // and the call fails with a NullReferenceException.
            return (T)typeof(StForm_Features).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.form);
        }

        internal static void Call(Control control, string method, EventArgs e)
        {
            // Finds a non-public instance method taking exactly one parameter of e's runtime type,
            // so MouseEventArgs selects OnMouseDown(MouseEventArgs); the other test classes use it
            // too.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        private void Drag(string method, int x, int y)
        {
            // Presses or moves with the left button at a point in the form's client coordinates.
            Call(this.form, method, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        private Bitmap Draw()
        {
            Bitmap shot = new Bitmap(this.form.Width, this.form.Height);
            // Renders what the form itself paints at its full size, not what the screen shows.
            this.form.DrawToBitmap(shot, new Rectangle(Point.Empty, this.form.Size));
            return shot;
        }

        [Fact]
        public void StartsWithTheFormsValuesInItsSettings()
        {
            // The opacity setting is in percent, so 60 stands for an opacity of 0.6.
            Assert.Equal(60, this.Get<ControlSet>("CtlOpacity").Value);
            Assert.Equal(this.form.CornerRadius, this.Get<ControlSet>("CtlCornerRadius").Value);
            Assert.Equal(this.form.ControlBoxHeight, this.Get<ControlSet>("CtlControlBoxHeight").Value);
            // TPanel lives on a separate overlay form, which must be visible once the demo form is
            // shown.
            Assert.True(this.form.TPanel.FindForm().Visible);
            Assert.InRange(this.form.CloseButton.Parent.Right, this.form.ClientSize.Width - 10, this.form.ClientSize.Width);
        }

        [Fact]
        public void SettingsChangeOpacityCornersAndControlBox()
        {
            this.Get<ControlSet>("CtlOpacity").numericUpDown.Value = 30;
            this.Get<ControlSet>("CtlCornerRadius").numericUpDown.Value = 20;
            this.Get<ControlSet>("CtlControlBoxHeight").numericUpDown.Value = 40;
            this.Get<StColorPicker>("cpActiveColor").Color = Color.Lime;
            this.Get<StColorPicker>("cpInactiveColor").Color = Color.Yellow;

            Assert.Equal(0.3, this.form.Opacity, 2);
            // With a control box 40 high, the overlay should cover exactly the client area below
            // it.
            Rectangle below = new Rectangle(0, 40, this.form.ClientSize.Width, this.form.ClientSize.Height - 40);
            Assert.Equal(this.form.RectangleToScreen(below), this.form.TPanel.FindForm().Bounds);
            // Raising OnActivated directly makes the form paint its active colour without taking
            // real focus.
            Call(this.form, "OnActivated", EventArgs.Empty);
            Bitmap shot = this.Draw();
            // Pixel (2, 2) lies outside the 20-pixel rounded corner, where the transparency key is
            // painted.
            Assert.Equal(this.form.TransparencyKey.ToArgb(), shot.GetPixel(2, 2).ToArgb());
            // Pixel (12, 35) is inside the 40-high control box, so Lime shows high green and low
            // red; after deactivation, Yellow's red rises above 200.
            Assert.True(shot.GetPixel(12, 35).G > 200 && shot.GetPixel(12, 35).R < 50);
            Call(this.form, "OnDeactivate", EventArgs.Empty);
            Assert.True(this.Draw().GetPixel(12, 35).R > 200);
        }

        [Fact]
        public void BackgroundAndControlBoxStylesChangeWhatTheFormPaints()
        {
            this.Get<StColorPicker>("cpBackgroundColor").Color = Color.Blue;
            this.Get<StColorPicker>("cpBgColor").Color = Color.Red;
            this.Get<StColorPicker>("cpCtrlBoxColor").Color = Color.Red;
            this.Get<RadioButton>("rbBgGradient").Checked = true;
            this.Get<ComboBox>("cbBgGradientType").SelectedItem = LinearGradientMode.Vertical;
            this.Get<RadioButton>("rbCtrlBHatchStyle").Checked = true;
            this.Get<ComboBox>("cbCtrlBHatchPattern").SelectedItem = HatchStyle.Vertical;

            Bitmap shot = this.Draw();
            int x = this.form.Width / 2;
            // A vertical gradient from blue to red makes the top of the body bluer and the bottom
            // redder.
            Color top = shot.GetPixel(x, this.form.ControlBoxHeight + 2);
            Color bottom = shot.GetPixel(x, this.form.Height - 3);
            Assert.True(top.B > top.R && bottom.R > bottom.B);
            // The control box hatch is drawn in the control box colour, red here.
            Assert.Contains(Row(shot, this.form.ControlBoxHeight / 2), c => c.ToArgb() == Color.Red.ToArgb());

            this.Get<RadioButton>("rbBgHatchStyle").Checked = true;
            this.Get<ComboBox>("cbBgHatchPattern").SelectedItem = HatchStyle.Vertical;
            // A body hatch shows both the hatch colour and the background colour along one row.
            Color[] row = Row(this.Draw(), this.form.ControlBoxHeight + 20);
            Assert.Contains(row, c => c.ToArgb() == Color.Red.ToArgb());
            Assert.Contains(row, c => c.ToArgb() == Color.Blue.ToArgb());
        }

        private static Color[] Row(Bitmap shot, int y)
        {
            // Sixteen pixels from x 40 span two 8-pixel hatch tiles, so a vertical hatch row holds
            // both of its colours.
            Color[] row = new Color[16];
            for (int i = 0; i < row.Length; i++)
            {
                row[i] = shot.GetPixel(40 + i, y);
            }
            return row;
        }

        [Fact]
        public void ControlBoxButtonsHelpMaximizeMinimizeAndClose()
        {
            bool help = false;
            this.form.HelpButtonClicked += (sender, e) => help = true;
            Form overlay = this.form.TPanel.FindForm();
            // Close must dispose both the form and its overlay once DoEvents has processed the
            // close.
            this.form.HelpStButton.PerformClick();
            this.form.CloseButton.PerformClick();
            Application.DoEvents();
            Assert.True(help && this.form.IsDisposed && overlay.IsDisposed);

            // A shown window changes state only through a window manager, which bare Xvfb lacks.
            using (StForm_Features unshown = new StForm_Features())
            {
                // The maximize button toggles between Maximized and Normal on successive clicks.
                Call(unshown.MaximizeButton, "OnClick", EventArgs.Empty);
                Assert.Equal(FormWindowState.Maximized, unshown.WindowState);
                Call(unshown.MaximizeButton, "OnClick", EventArgs.Empty);
                Assert.Equal(FormWindowState.Normal, unshown.WindowState);
                Call(unshown.MinimizeButton, "OnClick", EventArgs.Empty);
                Assert.Equal(FormWindowState.Minimized, unshown.WindowState);
            }
        }

        [Fact]
        public void DraggingTheControlBoxMovesTheFormAndSticksToTheScreenEdge()
        {
            Rectangle area = Screen.FromControl(this.form).WorkingArea;
            this.form.Location = new Point(area.Left + 100, area.Top + 100);

            // A press at y 100 is below the control box, so the move that follows leaves the form
            // where it was.
            this.Drag("OnMouseDown", 30, 100);
            this.Drag("OnMouseMove", 80, 120);
            Assert.Equal(new Point(area.Left + 100, area.Top + 100), this.form.Location);

            // A press inside the control box starts a drag, and moving by (50, 20) moves the form
            // by the same amount.
            this.Drag("OnMouseDown", 30, 5);
            this.Drag("OnMouseMove", 80, 25);
            Assert.Equal(new Point(area.Left + 150, area.Top + 120), this.form.Location);
            // Relative to the work area, the pointer ends at (35, 12) with the press point at (30,
            // 5), which would place the form at (5, 7); it snaps to the work area's corner
            // instead.
            this.Drag("OnMouseMove", 30 - 145, 5 - 113);
            Assert.Equal(area.Location, this.form.Location);
            // The overlay follows the drag and sits at the client point (0, ControlBoxHeight) on
            // screen.
            Assert.Equal(this.form.PointToScreen(new Point(0, this.form.ControlBoxHeight)), this.form.TPanel.FindForm().Location);
        }
    }
}
