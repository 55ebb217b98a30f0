/*
 * Reports an exception by writing an error log and a profile into a zip inside a new temp folder.
 * The profile holds the application, version, operating system and optional custom data. The zip
 * is posted through one HttpClient, and the folder is then deleted. HandleException sets the
 * folder field, BuildErrorReportInternal fills the zip through the overridable BuildErrorReport,
 * and PostErrorReport reads the finished file back into a hand-framed multipart body.
 */
using DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC = ExceptionHandling.IExceptionHandler;
using FDPKAOLLKLNMBAMDFFDLDPNIENFKPNMAPIEA;
using Microsoft.Win32;
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

using static System.Reflection.Assembly;
using CALVARA;

using Strings = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP;



namespace Melvemex.ErrorHandler.Handlers
{
    /// <summary>
    /// Builds a zip holding an error log and a user/system profile in a fresh temp folder and posts
    /// it as multipart form data; every failure, a failed post too, is swallowed so the caller
    /// always gets the original exception back.
    /// </summary>
    public class ErrataGardenHandler : DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC
    {
        private const string CRASHREPORT_POSTVARIABLE = "ERRORREPORT";
        private const string CRASHREPORT_ZIP = "CRASHREPORT.ZIP";

        public const string ERRORLOG_TXT = "ERRORLOG.TXT";
        private const string POSTREPORT_URL = "http://errata.reports.example/service.asmx/SubmitErrata";

        public const string PROFILE_TXT = "Profile.txt";

        protected readonly string _applicatioName;
        private readonly Func<string> _customData;
        /// <summary>
        /// This is the name written into the error log: egAppName as given, or the application name
        /// with every occurrence of one looked-up string removed.
        /// </summary>
        private readonly string _safeApplicationName;
        private readonly string _version;
        private readonly HttpClient _httpClient;
        /// <summary>
        /// Set at the start of each HandleException call and read by BuildErrorReportInternal, so
        /// it must be set before a report is built.
        /// </summary>
        protected string _errorReportFolder;

        public ErrataGardenHandler(string applicatioName, string version, Func<string> customData = null, string egAppName = null, DelegatingHandler delegatingHandler = null)
        {
            _applicatioName = applicatioName ?? Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(2116);
            _safeApplicationName = egAppName ?? _applicatioName.Replace(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7402), string.Empty);
            UserComment = _applicatioName + Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(265764);
            _customData = customData;
            _version = string.IsNullOrWhiteSpace(version) ? Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(220210) : version;
            var handler = new HttpClientHandler()
            {
                AutomaticDecompression = System.Net.DecompressionMethods.GZip
                                         | System.Net.DecompressionMethods.Deflate
            };

            // Walks to the last DelegatingHandler in the chain and makes the decompressing handler
            // its inner handler. For a chain A to B, where B's inner handler is null, B ends up
            // wrapping it. A non-delegating inner handler already at the end of the chain is
            // replaced.
            if (delegatingHandler != null)
            {
                var cur = delegatingHandler;
                while (cur.InnerHandler != null && cur.InnerHandler is DelegatingHandler)
                    cur = (DelegatingHandler)cur.InnerHandler;
                cur.InnerHandler = handler;
                _httpClient = new HttpClient(delegatingHandler);


            }
            else
                _httpClient = new HttpClient(handler);

        }
        private string OSVersion
        {
            get
            {
                string displayVersion;
                // Both values are read from the same LocalMachine key. HKLM_GetString yields empty
                // on a missing key or failure and null on a missing value, and IsNullOrEmpty
                // treats these alike.
                string productName = HKLM_GetString(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14856), Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14948));
                string buildVersion = HKLM_GetString(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14856), Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14974));
                if (!string.IsNullOrEmpty(productName))
                {
                    // A looked-up prefix is added unless the product name already starts with
                    // another looked-up string. The build value is appended after the same
                    // separator used to clean the application name, but only when it is present.
                    displayVersion = (productName.StartsWith(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14998), StringComparison.Ordinal) ? string.Empty : Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15020)) + productName + (!string.IsNullOrEmpty(buildVersion) ? Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7402) + buildVersion : string.Empty);
                }
                else
                {
                    displayVersion = Environment.OSVersion.VersionString;
                }
                return displayVersion;
            }
        }

        public string UserComment { get; protected set; }

        public virtual Exception HandleException(System.Exception exception, Guid handlingInstanceId)
        {
            // A random name under the temp path gives each report its own folder, so leftover
            // files never enter the zip.
            _errorReportFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Any failure in building or posting, including an HTTP error that surfaces through
            // Task.Result, is swallowed here.
            try
            {
                var strZipFile = BuildErrorReportInternal(exception);
                PostErrorReport(strZipFile);
            }
            catch
            {
            }
            // Cleanup runs whether or not the post succeeded. The recursive delete also removes
            // the zip, and a failed delete is ignored.
            if (_errorReportFolder != null && Directory.Exists(_errorReportFolder))
            {
                try
                {
                    Directory.Delete(_errorReportFolder, true);
                }
                catch { }
            }
            return exception;
        }

        protected virtual string BuildErrorlogTxt(System.Exception exception)
        {
            var sb = new StringBuilder(2048);
            // The first line pairs the cleaned name with the exception message. The timestamp uses
            // invariant culture, so its format does not depend on the machine's locale.
            sb.AppendFormat(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(265780), _safeApplicationName, exception.Message);
            sb.AppendLine();
            sb.AppendFormat(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(265854), DateTime.Now.ToString(CultureInfo.InvariantCulture));
            sb.AppendLine();
            sb.AppendLine(ExceptionUtility.FormatExceptionDetails(exception));
            return sb.ToString();
        }

        /// <summary>
        /// This overridable hook decides the zip contents, and subclasses can add or replace
        /// entries. Each entry must be closed before the next one is created.
        /// </summary>
        protected virtual void BuildErrorReport(System.Exception exception, ZipArchive archive)
        {
            AddErrorLogToZip(archive, exception);
            AddUserProfileToZip(archive);
        }

        protected virtual string BuildUserProfileTxt()
        {
            var sb = new StringBuilder(1024);
            // Application
            sb.AppendLine(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(265900) + _applicatioName);
            sb.AppendLine(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(265940) + _version);
            sb.AppendLine(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(265962) + OSVersion);
            // Calling extended custom data function
            try
            {
                // The supplier runs inside try, so a throwing callback still leaves the rest of
                // the profile intact. A null or empty result adds nothing.
                var customData = _customData?.Invoke();
                if (!string.IsNullOrEmpty(customData))
                {
                    sb.AppendLine(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266002) + Environment.NewLine + customData);
                }
            }
            catch { }
            return sb.ToString();
        }

        protected virtual void PostErrorReport(string strZipFile)
        {
            // Appending the tick count, in a looked-up format, makes the boundary differ between
            // reports.
            var boundary = Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266030) + DateTime.Now.Ticks.ToString(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(36582));


            var separatorBytes = Encoding.ASCII.GetBytes(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266090) + boundary + Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(28646));
            var fileparameterformat = Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266090) + boundary + Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266102);

            using (System.IO.Stream memoryStream = new System.IO.MemoryStream())
            {
                var header = string.Format(fileparameterformat, Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266210), UserComment);

                var formDataBytes = Encoding.UTF8.GetBytes(header);
                memoryStream.Write(formDataBytes, 0, formDataBytes.Length);
                memoryStream.Write(separatorBytes, 0, separatorBytes.Length);

                var zipHeader = string.Format(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266230), Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266440), Path.GetFileName(strZipFile));
                var zipHeaderBytes = Encoding.UTF8.GetBytes(zipHeader);
                memoryStream.Write(zipHeaderBytes, 0, zipHeaderBytes.Length);

                // The zip is complete on disk by now, because BuildErrorReportInternal disposes
                // the archive before returning.
                using (var fs = new FileStream(strZipFile, FileMode.Open, FileAccess.Read))
                {
                    fs.CopyTo(memoryStream);
                }

                memoryStream.Write(separatorBytes, 0, separatorBytes.Length);

                // Rewinds the stream so StreamContent sends from the first byte; without this the
                // body would be empty.
                memoryStream.Position = 0;

                HttpContent content = new StreamContent(memoryStream);
                // The hand-framed bytes become one part of a MultipartFormDataContent that is
                // built with the same boundary.
                var multipartcontent = new MultipartFormDataContent(boundary);
                // The header is removed and re-added without validation, so its value (a looked-up
                // prefix plus the boundary) is used exactly as given.
                multipartcontent.Headers.Remove(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266466));
                multipartcontent.Headers.TryAddWithoutValidation(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266466), Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266494) + boundary);

                multipartcontent.Add(content);

                // Task.Run keeps PostAsync off the caller's synchronization context, while .Result
                // blocks until the send finishes. The send must finish before the using disposes
                // the memory stream. The address is looked up from AppSettings.Instance under a
                // looked-up key.
                var response = Task.Run(() => _httpClient.PostAsync(AppSettings.Instance[Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(267478)], multipartcontent)).Result;


            }
        }

        private void AddErrorLogToZip(ZipArchive archive, System.Exception exception)
        {
            // Disposing the writer closes the entry. In Create mode ZipArchive allows only one
            // open entry at a time, so AddUserProfileToZip would fail if this entry stayed open.
            using (var w = new StreamWriter(archive.CreateEntry(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266558)).Open()))
            {
                w.Write(BuildErrorlogTxt(exception));
            }
        }

        private void AddUserProfileToZip(ZipArchive archive)
        {
            using (var w = new StreamWriter(archive.CreateEntry(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266586)).Open()))
            {
                w.Write(BuildUserProfileTxt());
            }
        }

        private string BuildErrorReportInternal(System.Exception exception)
        {
            Directory.CreateDirectory(_errorReportFolder);
            var strZipFile = Path.Combine(_errorReportFolder, Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266612));
            using (var stream = new FileStream(strZipFile, FileMode.OpenOrCreate))
            {
                // The archive is disposed before the file stream, so its central directory is
                // written and PostErrorReport reads a valid zip.
                using (var archive = new ZipArchive(stream, ZipArchiveMode.Create))
                {
                    BuildErrorReport(exception, archive);
                }
            }
            return strZipFile;
        }

        /// <summary>
        /// Returns empty when the key is missing or the read fails, including when a non-string
        /// value fails the cast. A missing value yields null.
        /// </summary>
        private string HKLM_GetString(string path, string key)
        {
            try
            {
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(path);
                if (rk == null)
                    return string.Empty;
                return (string)rk.GetValue(key);
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
