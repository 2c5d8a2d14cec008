/*
 * Checks the ImageProcessing filters on one-row bitmaps built pixel by pixel, comparing whole ARGB
 * values. The imaging controls are then tested on PNG files saved to the temp folder. Their slider
 * changes reach a PictureBox asynchronously, so WaitFor pumps messages until the expected pixel
 * shows or ten seconds pass.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using SemitransparentImaging;
using Xunit;

namespace SemitransparentTests
{
    /// <summary>ImageProcessing on bitmaps made here, and the imaging controls on a picture file.</summary>
    public class ImagingTests
    {
        private static Bitmap Pixels(params Color[] colors)
        {
            // Builds a bitmap one pixel high with 32-bit ARGB, so alpha survives SetPixel.
            Bitmap bitmap = new Bitmap(colors.Length, 1, PixelFormat.Format32bppArgb);
            for (int i = 0; i < colors.Length; i++)
            {
                bitmap.SetPixel(i, 0, colors[i]);
            }
            return bitmap;
        }

        private static void AssertPixel(Bitmap bitmap, int x, int a, int r, int g, int b)
        {
            Assert.Equal(Color.FromArgb(a, r, g, b), bitmap.GetPixel(x, 0));
        }

        [Fact]
        public void BrightnessAndColorShiftChannelsWithinTheirBounds()
        {
            Bitmap bitmap = Pixels(Color.FromArgb(128, 10, 20, 250));
            // Brightness changes the bitmap in place and returns it: (10, 20, 250) plus 10 gives
            // (20, 30, 255) clamped, with alpha 128 kept.
            Assert.Same(bitmap, ImageProcessing.Brightness(bitmap, 10));
            AssertPixel(bitmap, 0, 128, 20, 30, 255);
            // Subtracting 30 clamps at zero: (20, 30, 255) becomes (0, 0, 225).
            AssertPixel(ImageProcessing.Brightness(bitmap, -30), 0, 128, 0, 0, 225);
            // Color shifts each channel separately: 100 plus 200 clamps to 255, 100 minus 150
            // clamps to 0, and 100 plus 5 gives 105.
            AssertPixel(ImageProcessing.Color(Pixels(Color.FromArgb(100, 100, 100)), 200, -150, 5), 0, 255, 255, 0, 105);
        }

        [Fact]
        public void ContrastSpreadsChannelsFromTheMiddle()
        {
            Color[] colors = { Color.FromArgb(0, 100, 255) };
            // Zero leaves the channels unchanged; -50 pulls 0, 100 and 255 toward the middle as
            // 96, 121 and 159, and +50 pushes 100 out to 66.
            AssertPixel(ImageProcessing.Contrast(Pixels(colors), 0), 0, 255, 0, 100, 255);
            AssertPixel(ImageProcessing.Contrast(Pixels(colors), -50), 0, 255, 96, 121, 159);
            AssertPixel(ImageProcessing.Contrast(Pixels(colors), 50), 0, 255, 0, 66, 255);
        }

        [Fact]
        public void GammaCurvesEachChannelAndAllZeroLeavesThePicture()
        {
            Color[] colors = { Color.FromArgb(64, 64, 64) };
            AssertPixel(ImageProcessing.Gamma(Pixels(colors), 0, 0, 0), 0, 255, 64, 64, 64);
            // The expected values match 255·(v/255)^(1/gamma): 64 gives 128 at gamma 2, 16 at 0.5
            // and 64 at 1.
            AssertPixel(ImageProcessing.Gamma(Pixels(colors), 2, 0.5, 1), 0, 255, 128, 16, 64);
        }

        private static string Save(Bitmap picture)
        {
            // A new GUID names each file, so saved pictures never collide; callers delete the file
            // themselves.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            using (picture)
            {
                picture.Save(path, ImageFormat.Png);
            }
            return path;
        }

        [Fact]
        public void EachControlsSliderAdjustsThePictureAndRefreshValuesBringsItBack()
        {
            string path = Save(Pixels(Color.FromArgb(100, 100, 100)));
            BrightnessContrastControl brightness = new BrightnessContrastControl();
            ColorControl color = new ColorControl();
            GammaControl gamma = new GammaControl();
            using (Form host = new Form())
            {
                host.Controls.AddRange(new Control[] { brightness, color, gamma });
                host.Show();
                Adjust(host, path, brightness, brightness.ctrlBrightness.trackBar, brightness.RefreshValues);
                Adjust(host, path, color, color.CtrlGreen.trackBar, color.RefreshValues);
                Adjust(host, path, gamma, gamma.CtrlGreen.trackBar, gamma.RefreshValues);
            }
            File.Delete(path);
        }

        private static void Adjust(Form host, string path, Control control, STTrackBar slider, Action refreshValues)
        {
            // WaitOnLoad makes the box load the file synchronously before the control gets it.
            PictureBox box = new PictureBox { WaitOnLoad = true, ImageLocation = path };
            host.Controls.Add(box);
            // ActivePictureBox is set by name, so one helper serves all three control types.
            control.GetType().GetProperty("ActivePictureBox").SetValue(control, box);
            DemoFormTests.Call(slider, "OnKeyDown", new KeyEventArgs(Keys.Right));
            // The adjustment arrives asynchronously, so the test waits until green leaves 100.
            WaitFor(() => box.Image != null && ((Bitmap)box.Image).GetPixel(0, 0).G != 100);
            Image adjusted = box.Image;
            refreshValues();
            WaitFor(() => ((Bitmap)box.Image).GetPixel(0, 0).G == 100);
            // The image that was replaced has been released.
            Assert.Throws<ArgumentException>(() => adjusted.Width);
        }

        [Fact]
        public void BrightnessIsKeptWhenContrastChanges()
        {
            // A grey of 100 lets brightness 50 give 150; contrast -50 then gives 133, where the
            // unbrightened 100 would give 121.
            string path = Save(Pixels(Color.FromArgb(100, 100, 100)));
            BrightnessContrastControl control = new BrightnessContrastControl();
            using (Form host = new Form())
            {
                PictureBox box = new PictureBox { WaitOnLoad = true, ImageLocation = path };
                host.Controls.AddRange(new Control[] { control, box });
                host.Show();
                control.ActivePictureBox = box;
                control.ctrlBrightness.Value = 50;
                WaitFor(() => box.Image != null && ((Bitmap)box.Image).GetPixel(0, 0).G == 150);
                control.ctrlContrast.Value = -50;
                WaitFor(() => ((Bitmap)box.Image).GetPixel(0, 0).G == 133);
            }
            File.Delete(path);
        }

        [Fact]
        public void SwitchingThePictureWhileASliderMovesKeepsEachControlWorking()
        {
            // An 800 by 800 picture is large enough that adjustments can still be running when the
            // next switch comes.
            string path = Save(new Bitmap(800, 800));
            BrightnessContrastControl brightness = new BrightnessContrastControl();
            ColorControl color = new ColorControl();
            GammaControl gamma = new GammaControl();
            using (Form host = new Form())
            {
                // Without WaitOnLoad these boxes load asynchronously while the controls are
                // already switching between them.
                PictureBox[] boxes = { new PictureBox { ImageLocation = path }, new PictureBox { ImageLocation = path } };
                host.Controls.AddRange(new Control[] { brightness, color, gamma, boxes[0], boxes[1] });
                host.Show();
                for (int i = 0; i < 30; i++)
                {
                    brightness.ActivePictureBox = color.ActivePictureBox = gamma.ActivePictureBox = boxes[i % 2];
                    // Values alternate between 1 and 2, so each pass is a real change.
                    brightness.ctrlBrightness.Value = color.CtrlGreen.Value = gamma.CtrlGreen.Value = i % 2 + 1;
                    Application.DoEvents();
                }
                // After thirty switches each control's worker thread must still be running.
                Assert.True(brightness.thread.IsAlive && color.thread.IsAlive && gamma.thread.IsAlive);
            }
            File.Delete(path);
        }

        private static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                // Fails after ten seconds of polling; DoEvents lets queued UI updates apply
                // between checks.
                Assert.True(watch.ElapsedMilliseconds < 10000, "the picture did not change in time");
                Application.DoEvents();
            }
        }
    }
}
