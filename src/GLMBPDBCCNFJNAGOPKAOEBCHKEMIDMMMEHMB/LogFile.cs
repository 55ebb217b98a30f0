using System;
using System.IO;
using Melvemex.Shared.General.Exceptions;

namespace GLMBPDBCCNFJNAGOPKAOEBCHKEMIDMMMEHMB
{
    /// <summary>
    /// Writes a plain text log and, once the file passes the size limit, moves it to a single
    /// backup before the next write.
    /// </summary>
    public class LogFile
    {
        private readonly int maxFileSize;
        /// <summary>
        /// Full file name
        /// </summary>
        private string fullFileName;
        /// <summary>
        /// Initializes a new instance of the <see cref="LogFile"/> class.
        /// </summary>
        /// <param name="strFullFileName">Full file name of log file.</param>
        public LogFile(string strFullFileName)
        {
            // Creating the folder up front means later appends fail only on file access, not on a
            // missing directory; any failure here is rethrown with the file name.
            try
            {
                string strFullDirectoryName = Path.GetDirectoryName(strFullFileName);
                // A bare file name or a root path gives an empty or null directory name, and then no
                // folder is created.
                if (   !string.IsNullOrEmpty(strFullDirectoryName)
                    && !Directory.Exists(strFullDirectoryName))
                {
                    Directory.CreateDirectory(strFullDirectoryName);
                }
            }
            catch (Exception e)
            {
                throw new EDaltavoException(1095500156, strFullFileName, e.Message);
            }
            FullFileName = strFullFileName;
            // Size limit in bytes; a log becomes eligible for backup only once it is strictly
            // larger than this.
            maxFileSize = 1000000;
        }
        /// <summary>
        /// Full file name
        /// </summary>
        public string FullFileName
        {
            get
            {
                return fullFileName;
            }
            set
            {
                fullFileName = value;
            }
        }
        /// <summary>
        /// Appends the message text to log file.
        /// </summary>
        /// <param name="message">Message string.</param>
        public void Append(string message)
        {
            // Each call writes exactly one line, so callers pass text without a trailing newline.
            message += Environment.NewLine;
            try
            {
                // The backup check runs before the write, so the message always lands in the
                // current file; after a rollover it is the first line of a fresh file.
                CreateSafeguard();
                File.AppendAllText(FullFileName, message);
            }
            catch (Exception ex)
            {
                throw new EDaltavoException(1095500156, FullFileName, ex.Message);
            }
        }
        /// <summary>
        /// Create a saveguard of the log file.
        /// </summary>
        private void CreateSafeguard()
        {
            var logFile = new FileInfo(FullFileName);
            if (logFile.Exists && logFile.Length > maxFileSize)
            {
                // For "C:\logs\app.txt" the backup becomes "C:\logs\app.bak.txt"; only one
                // generation is kept.
                string fileName = Path.GetDirectoryName(FullFileName) + @"\" + Path.GetFileNameWithoutExtension(FullFileName) + @".bak" + Path.GetExtension(FullFileName);
                if (File.Exists(fileName))
                {
                    // File.Move throws if the target exists, so the old backup must go first.
                    File.Delete(fileName);
                }
                File.Move(FullFileName, fileName);
            }
        }
    }
}
