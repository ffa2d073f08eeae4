using System.IO;
using System.Drawing;
using System.Windows.Media.Imaging;

namespace MelteTix.Utilities
{
    public static class BitmapImageExtensions
    {
        /// <summary>
        /// The image as a 16 × 16 icon.
        /// </summary>
        public static Icon ToIcon16(this BitmapImage image)
        {
            using var stream = new MemoryStream();
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(image));
            encoder.Save(stream);
            using var original = new Bitmap(stream);
            using var bitmap = new Bitmap(original, 16, 16);
            return Icon.FromHandle(bitmap.GetHicon());
        }
    }
}
