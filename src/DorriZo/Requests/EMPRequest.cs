/*
 * Fetches catalogue data as streams from an IEmpRepository and writes each one as an XML file
 * under a folder fixed at construction. Each public Get method runs the matching asynchronous
 * repository call on the thread pool and blocks for its result. It then hands the response to
 * SaveXMLFileToDisk, which names the file after the language argument and returns the full path.
 * Failures while checking or writing the response are rethrown as EMPServerException carrying that
 * name.
 */
using DorriZo.Managers;
using System;
using System.IO;
using System.Threading.Tasks;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer;

namespace DorriZo.Requests
{
    public class EmpRequest : EmpBaseRequest
    {
        /// <summary>
        /// Folder that every XML file is written into; it is set once in the constructor and shared
        /// by all Get methods.
        /// </summary>
        private readonly string _destFolder;

        private readonly IEmpRepository _empRepository;

        public EmpRequest(IEmpRepository empRepository, string downloadSource, string fileName)
        {
            if (empRepository == null)
            {
                throw new ArgumentNullException(nameof(empRepository));
            }

            if (string.IsNullOrWhiteSpace(downloadSource))
            {
                throw new ArgumentNullException(nameof(downloadSource));
            }

            _empRepository = empRepository;

            // The path joins AppData, the shared folder setting, downloadSource, "Application" and
            // then fileName; fileName is not checked here, so a null value makes Path.Combine
            // throw.
            _destFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Settings.SHARED_FOLDER_ELECTRICAL, downloadSource, "Application", fileName);
        }

        public string GetAccessories(int id, string language)
        {
            if (id < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(id));
            }

            if (string.IsNullOrWhiteSpace(language))
            {
                throw new ArgumentNullException(nameof(language));
            }

            // Task.Run moves the async call off the caller's context before blocking on Result; an
            // exception from the repository surfaces as AggregateException, not as
            // EMPServerException.
            EmpStreamResponse stream = Task.Run(() => _empRepository.GetAccessoriesAsync(id)).Result;

            // The language doubles as the output file name, so calls for different languages write
            // different files, e.g. "fr" gives "fr.xml".
            return SaveXMLFileToDisk(stream, language);
        }

        public string GetDownloadVersion(string language)
        {
            if (string.IsNullOrWhiteSpace(language))
            {
                throw new ArgumentNullException(nameof(language));
            }

            EmpStreamResponse stream = Task.Run(() => _empRepository.GetDownloadVersionAsync()).Result;

            return SaveXMLFileToDisk(stream, language);
        }

        public string GetFacilities(int id, bool userFlag, string language)
        {
            if (id < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(id));
            }

            if (string.IsNullOrWhiteSpace(language))
            {
                throw new ArgumentNullException(nameof(language));
            }

            EmpStreamResponse stream = Task.Run(() => _empRepository.GetFacilitiesAsync(id, userFlag)).Result;

            return SaveXMLFileToDisk(stream, language);
        }

        public string GetGroups(bool userFlag, string language)
        {
            EmpStreamResponse stream = Task.Run(() => _empRepository.GetGroupsAsync()).Result;

            return SaveXMLFileToDisk(stream, language);
        }

        public string GetProducts(int id, bool userFlag, string language)
        {
            if (id < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(id));
            }

            if (string.IsNullOrWhiteSpace(language))
            {
                throw new ArgumentNullException(nameof(language));
            }

            EmpStreamResponse stream = Task.Run(() => _empRepository.GetProductsAsync(id, userFlag)).Result;

            return SaveXMLFileToDisk(stream, language);
        }

        public string GetRanges(int id, string language)
        {
            if (id < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(id));
            }

            if (string.IsNullOrWhiteSpace(language))
            {
                throw new ArgumentNullException(nameof(language));
            }

            EmpStreamResponse stream = Task.Run(() => _empRepository.GetRangesAsync(id)).Result;

            return SaveXMLFileToDisk(stream, language);
        }

        public string GetVariants(int id, string language)
        {
            if (id < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(id));
            }

            if (string.IsNullOrWhiteSpace(language))
            {
                throw new ArgumentNullException(nameof(language));
            }

            EmpStreamResponse stream = Task.Run(() => _empRepository.GetVariantsAsync(id)).Result;

            return SaveXMLFileToDisk(stream, language);
        }

        /// <summary>
        /// Checks the response, writes its stream into _destFolder and returns the path; fileName
        /// names both the file and every EMPServerException thrown here.
        /// </summary>
        private string SaveXMLFileToDisk(EmpStreamResponse stream, string fileName)
        {
            // A name made only of quote characters counts as missing: "\"\"" trims to empty and
            // throws, as does a null response or a null Name.
            if (string.IsNullOrWhiteSpace(stream?.Name?.Trim('"')))
            {
                throw new EMPServerException(fileName, new ArgumentNullException(nameof(stream)));
            }

            // Stream.Null holds no data, so it is treated the same as a missing stream.
            if (stream.Stream == null || stream.Stream == Stream.Null)
            {
                throw new EMPServerException(fileName, new NullReferenceException(nameof(stream)));
            }

            // Any extension is dropped before ".xml" is added, so "en.txt" and "en" both give
            // "en.xml".
            string aFileName = Path.GetFileNameWithoutExtension(fileName);

            string filePath = Path.Combine(_destFolder, aFileName + ".xml");

            try
            {
               FileDownloader.DownloadFile(stream.Stream, filePath);
               return filePath;
            }
            catch (Exception ex)
            {
                // Write failures are wrapped so that callers catch one exception type for every
                // failure in this method, with the original kept as the inner exception.
                throw new EMPServerException(fileName, ex);
            }
        }
    }
}
