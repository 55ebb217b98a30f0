using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ImageTools
{
    /// <summary>
    /// Turns embedded image streams into WPF images for windows and dialogs.
    /// </summary>
    public static class ImageLoader
    {
        public static ImageSource LoadLogo(Stream stream)
        {
            return Load(stream);
        }

        public static ImageSource LoadIcon(Stream stream)
        {
            return Load(stream);
        }

        /// <summary>
        /// The caller may hand the same stream in more than once, so it is read from the start
        /// each time; the image is decoded at once and frozen so other threads can use it.
        /// </summary>
        private static ImageSource Load(Stream stream)
        {
            stream.Position = 0;
            BitmapFrame image = BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
            image.Freeze();
            return image;
        }
    }
}
