/*
 * Converts bitmaps to and from Base64 text by saving the image into a memory stream and encoding
 * its bytes, then reversing that when decoding, with magenta made transparent.
 */
namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    public static class BitmapStringConverter
    {
        #region Methods (public)
        public static string ToString(System.Drawing.Bitmap bitmap)
        {
            if (bitmap == null)
            {
                return string.Empty;
            }
            // A null bitmap becomes an empty string, which FromString turns back into null.
            return System.Convert.ToBase64String(bitmap.ImageToByeArray());
        }
        public static System.Drawing.Bitmap FromString(string base64String)
        {
            System.Drawing.Bitmap bmpReturn = null;

            if (string.IsNullOrEmpty(base64String))
            {
                return bmpReturn;
            }

            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(System.Convert.FromBase64String(base64String)))
            {
                // Copying into a new Bitmap lets the result outlive the stream, which
                // Image.FromStream otherwise needs kept open.
                bmpReturn = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(ms));
                // Only pixels of exactly (255, 0, 255) become transparent.
                bmpReturn.MakeTransparent(System.Drawing.Color.FromArgb(255, 0, 255));
            }
            return bmpReturn;
        }
        #endregion

        #region Methods (private)
        private static byte[] ImageToByeArray(this System.Drawing.Image image)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                // An in-memory bitmap has no encoder of its own, so it is saved as PNG; any other
                // image keeps its source format.
                var format = image.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.MemoryBmp.Guid
                    ? System.Drawing.Imaging.ImageFormat.Png
                    : image.RawFormat;
                image.Save(ms, format);
                var result = ms.GetBuffer();
                ms.Close();
                return result;
            }
        }
        #endregion
    }
}
