namespace SemitransparentImaging
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Adjusts the red, green and blue channels of a bitmap in place and returns it; alpha is kept.
    /// Show puts a result in a picture box.
    /// </summary>
    public static class ImageProcessing
    {
        public static Bitmap Brightness(Bitmap bitmap, int n)
        {
            return Color(bitmap, n, n, n);
        }

        public static Bitmap Contrast(Bitmap bitmap, sbyte n)
        {
            double factor = Math.Pow((100.0 + n) / 100.0, 2);
            byte[] table = Table(c => ((c / 255.0 - 0.5) * factor + 0.5) * 255.0);
            return Apply(bitmap, table, table, table);
        }

        public static Bitmap Color(Bitmap bitmap, int red, int green, int blue)
        {
            return Apply(bitmap, Table(c => c + red), Table(c => c + green), Table(c => c + blue));
        }

        public static Bitmap Gamma(Bitmap bitmap, double red, double green, double blue)
        {
            // All three at 0 is the state the sliders at rest leave: the picture stays as it is.
            if (red == 0 && green == 0 && blue == 0)
            {
                return bitmap;
            }
            return Apply(bitmap, GammaTable(red), GammaTable(green), GammaTable(blue));
        }

        /// <summary>
        /// Shows image in box, releases the image it replaces and repaints the box; the imaging
        /// controls call it on the UI thread, which paints the box.
        /// </summary>
        internal static void Show(PictureBox box, Image image)
        {
            Image oldImage = box.Image;
            box.Image = image;
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
            box.Refresh();
        }

        private static byte[] GammaTable(double gamma)
        {
            return Table(c => 255.0 * Math.Pow(c / 255.0, 1.0 / gamma));
        }

        private static byte[] Table(Func<int, double> map)
        {
            byte[] table = new byte[256];
            for (int c = 0; c < 256; c++)
            {
                table[c] = (byte)Math.Max(0, Math.Min(255, Math.Round(map(c))));
            }
            return table;
        }

        private static Bitmap Apply(Bitmap bitmap, byte[] red, byte[] green, byte[] blue)
        {
            Rectangle bounds = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            BitmapData data = bitmap.LockBits(bounds, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            byte[] pixels = new byte[data.Stride * data.Height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            // Format32bppArgb keeps each pixel as blue, green, red, alpha.
            for (int i = 0; i < pixels.Length; i += 4)
            {
                pixels[i] = blue[pixels[i]];
                pixels[i + 1] = green[pixels[i + 1]];
                pixels[i + 2] = red[pixels[i + 2]];
            }
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            bitmap.UnlockBits(data);
            return bitmap;
        }
    }
}
