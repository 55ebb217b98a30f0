using System.IO;
using System.Windows.Media.Imaging;

namespace Melvemex.Apps.PresentationFramework.Views.Services
{
    /// <summary>
    /// Images for the views from the catalogue's picture streams.
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// The whole stream is read at once, so it may be closed afterwards.
        /// </summary>
        public static BitmapImage CreateBitmapFromStream(Stream stream)
        {
            var image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.StreamSource = stream;
            image.EndInit();
            image.Freeze();
            return image;
        }

        public static BitmapImage LoadBitmapImage(this Stream stream)
        {
            return CreateBitmapFromStream(stream);
        }
    }
}
