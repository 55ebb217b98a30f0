/*
 * Writes a stream's full contents to a file and turns a stream into a WPF BitmapImage. Both
 * methods dispose the stream they are given once it passes the argument checks.
 */
using Autodesk.Revit.DB;
using MOFJNFEONOPJEELMJLAENBNKEJMLHLADLHFF;
using System;
using System.IO;
using System.Windows.Media.Imaging;
namespace SCIL.Extensions
{
    public static class StreamExtensions
    {
        public static void SaveToFile(this Stream stream, string destinationPath)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            if (string.IsNullOrWhiteSpace(destinationPath))
            {
                throw new ArgumentNullException(nameof(destinationPath));
            }

            string destinationDirectoryPath = Path.GetDirectoryName(destinationPath);

            // A path with no directory part, such as a bare file name, is rejected instead of
            // being written relative to the working directory.
            if (string.IsNullOrWhiteSpace(destinationDirectoryPath))
            {
                throw new ArgumentException("Directory path", nameof(destinationPath));
            }

            if (!Directory.Exists(destinationDirectoryPath))
            {
                Directory.CreateDirectory(destinationDirectoryPath);
            }

            // The input stream is disposed after copying; an argument error thrown above leaves it
            // open.
            using (stream)
            {
                using (FileStream fileStream = File.Create(destinationPath))
                {
                    // Rewinds so the whole stream is written whatever its current position, which
                    // requires a seekable stream; File.Create overwrites an existing file.
                    stream.Seek(0, SeekOrigin.Begin);
                    stream.CopyTo(fileStream);
                }
            }
        }

        public static BitmapImage ToBitmapImage(this Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            using (stream)
            {
                try
                {
                    BitmapImage bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    // OnLoad reads the whole image during EndInit, so the bitmap stays usable
                    // after the using block disposes the stream.
                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    bitmapImage.StreamSource = stream;
                    bitmapImage.EndInit();
                    return bitmapImage;
                }
                catch (Exception exception)
                {
                    // Records the stream length on the exception before handing it to the policy
                    // handler; null is returned whenever Handle returns instead of throwing.
                    exception.Data.Add("Stream.Length", stream.Length);
                    PolicyExceptionHandler.Handle(string.Empty, exception);
                }
                return null;
            }
        }
    }
}
