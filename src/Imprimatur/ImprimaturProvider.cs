/*
 * Answers lookups of a family's base version against a repository of family files on disk. The
 * first lookup walks a directory under the repository root. It opens each matching file as
 * structured storage, parses an XML stream inside it and records name, manufacturer, version,
 * hosting, category and localization as a FamilyDetail. That list is then cached for the instance.
 * GetBaseFamilyVersion searches the list with progressively looser criteria, and any file that
 * fails its checks aborts the whole scan with an exception.
 */
using CoreTools;
using RuntimeSupport;
using StringProtection;
using Validation;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml;


namespace Imprimatur
{
    /// <summary>
    /// Imprimatur implementation.
    /// Relies on management of the Imprimatur repository directory and its contents.
    /// </summary>
    public class ImprimaturProvider : IImprimaturProvider
    {
        /// <summary>
        /// Null until the first successful scan; it is assigned only in the FamilyDetails getter,
        /// after every file has been read.
        /// </summary>
        private List<FamilyDetail> familyDetails;
        /// <summary>
        /// Repository root; the scanned directory is combined under it on each scan.
        /// </summary>
        private readonly string rootPath;

        /// <summary>
        /// Initialize instance with default values (app settings) of constructor parameters.
        /// </summary>
        public ImprimaturProvider()
        {
            ModuleGuard.Initialize();
            // Read from app settings once, so a later change of the setting does not affect this
            // instance.
            this.rootPath = ConfigurationManager.AppSettings[StringVault.Get(220676)];
        }

        /// <summary>
        /// Initialize instance with given values of constructor parameters.
        /// </summary>
        /// <param name="repositoryPath">Absolute entry path to Imprimatur repository.</param>
        internal ImprimaturProvider(string repositoryPath)
        {
            ModuleGuard.Initialize();
            // Whitespace-only paths are rejected along with null and empty ones.
            if (string.IsNullOrWhiteSpace(repositoryPath))
                throw new ArgumentNullException(StringVault.Get(220702));

            rootPath = repositoryPath;
        }

        /// <summary>
        /// List of details on all families in repository. Loaded on demand.
        /// </summary>
        private List<FamilyDetail> FamilyDetails
        {
            get
            {
                // The first access scans the whole tree, and one unreadable or inconsistent file
                // throws and leaves nothing cached, so the next access scans again.
                if (familyDetails == null)
                {
                    List<FamilyDetail> details = new List<FamilyDetail>();

                    // Files are searched in every subdirectory. When several entries match a
                    // lookup, the order returned by the file system decides which one
                    // FirstOrDefault picks.
                    foreach (string filePath in Directory.GetFiles(Path.Combine(rootPath,
                        StringVault.Get(220728)), StringVault.Get(220748), SearchOption.AllDirectories))
                    {
                        details.Add(CreateFamilyDetail(filePath));
                    }

                    familyDetails = details;
                }

                return familyDetails;
            }
        }


        /// <summary>
        /// Get object creation parameter - BaseFamilyVersion value.
        /// <para>Repository should have at least one available value.</para>
        /// </summary>
        /// <param name="familyName">Family name.</param>
        /// <param name="revitVersion">Revit version. Defines revision of the family.</param>
        /// <param name="isHosted">True for hostable elements.</param>
        /// <param name="manufacturerName">Manufacturer name.</param>
        /// <param name="localization">Localization.</param>
        /// <returns>BaseFamilyVersion parameter.</returns>
        public string GetBaseFamilyVersion(
            string familyName,
            string revitVersion,
            bool isHosted,
            string manufacturerName,
            string localization)
        {
            // A bad family name is rejected before FamilyDetails is touched, so such a call never
            // triggers a scan.
            if (string.IsNullOrWhiteSpace(familyName))
            {
                throw new ArgumentNullException(StringVault.Get(220614));
            }

            Validator.CheckForEmptyParameter(revitVersion);

            // First pass requires all five values to match: family name by invariant culture
            // ignoring case, Revit version ordinally and so case-sensitively, hosting exactly, and
            // manufacturer and localization ordinally ignoring case.
            FamilyDetail foundDetails =
                        FamilyDetails.FirstOrDefault(item =>
                            string.Equals(item.FamilyName, familyName, StringComparison.InvariantCultureIgnoreCase) &&
                            string.Equals(item.RevitVersion, revitVersion, StringComparison.Ordinal) &&
                            item.IsHosted == isHosted &&
                            string.Equals(item.ManufacturerName, manufacturerName, StringComparison.OrdinalIgnoreCase) &&
                            string.Equals(item.Localization, localization, StringComparison.OrdinalIgnoreCase));

            // Second pass drops localization. For example, a request for "de" when only an "en"
            // entry exists with the same name, version, hosting and manufacturer still returns
            // that entry's version.
            if (foundDetails == null)
            {
                foundDetails =
                        FamilyDetails.FirstOrDefault(item =>
                            string.Equals(item.FamilyName, familyName, StringComparison.InvariantCultureIgnoreCase) &&
                            string.Equals(item.RevitVersion, revitVersion, StringComparison.Ordinal) &&
                            item.IsHosted == isHosted &&
                            string.Equals(item.ManufacturerName, manufacturerName, StringComparison.OrdinalIgnoreCase));
            }

            // Third pass also drops manufacturer, so only name, Revit version and hosting must
            // match.
            if (foundDetails == null)
            {
                foundDetails =
                        FamilyDetails.FirstOrDefault(item =>
                            string.Equals(item.FamilyName, familyName, StringComparison.InvariantCultureIgnoreCase) &&
                            string.Equals(item.RevitVersion, revitVersion, StringComparison.Ordinal) &&
                            item.IsHosted == isHosted);
            }

            // No match even on these three keys is reported as a missing file.
            if (foundDetails == null)
            {
                throw new FileNotFoundException(StringVault.Get(220614));
            }

            return foundDetails.BaseFamilyVersion;
        }

        /// <summary>
        /// Manufacturer comes from the first matching element's text; without such an element a
        /// fixed default from StringVault is returned.
        /// </summary>
        private string ReadManufacturerName(XmlDocument xmlDoc)
        {
            XmlNodeList cornerNodes = xmlDoc.GetElementsByTagName(StringVault.Get(220762));

            string manufacturerName = StringVault.Get(220804);
            if (cornerNodes.Count > 0)
            {
                manufacturerName = cornerNodes.Item(0).InnerText;
            }

            return manufacturerName;
        }

        /// <summary>
        /// The version element is required: only its first occurrence is used, and its text is
        /// returned without parsing.
        /// </summary>
        private string ReadFamilyVersion(XmlDocument xmlDoc, string filePath)
        {
            XmlNodeList familyNodes = xmlDoc.GetElementsByTagName(StringVault.Get(220824));
            if (familyNodes.Count == 0)
            {
                throw new ImprimaturException
                    (StringVault.Get(220862) + filePath);
            }

            return familyNodes.Item(0).InnerText;
        }


        /// <summary>
        /// Hosting is derived from whether host elements exist, and that must agree with the file
        /// path. A host element is allowed only when the path contains a given marker, and a path
        /// with that marker must have one.
        /// </summary>
        private bool ReadIsHosted(XmlDocument xmlDoc, string filePath)
        {
            XmlNodeList hostNodes = xmlDoc.GetElementsByTagName(StringVault.Get(220922));

            bool hasHost = hostNodes.Count > 0;
            if (hasHost && !filePath.Contains(StringVault.Get(202866)))
            {
                throw new NotSupportedException(
                                    StringVault.Get(220934) + filePath);
            }

            if (!hasHost && filePath.Contains(StringVault.Get(202866)))
            {
                throw new NotSupportedException(
                                    StringVault.Get(221000) + filePath);
            }

            // Each host element must carry one accepted value, compared ignoring case; any other
            // value is rejected with the host and path in the message.
            for (int i = 0; i < hostNodes.Count; i++)
            {
                string host = hostNodes.Item(i).InnerText;
                if (!string.Equals(host, StringVault.Get(221074), StringComparison.OrdinalIgnoreCase))
                {
                    throw new NotSupportedException(
                                    StringVault.Get(221086) + host + StringVault.Get(221160) + filePath);
                }
            }

            return hasHost;
        }

        
        /// <summary>
        /// Create FamilyDetail object from file.
        /// </summary>
        /// <param name="filePath">Absolute entry path to Imprimatur family.</param>
        /// <returns>FamilyDetail object.</returns>
        private FamilyDetail CreateFamilyDetail(string filePath)
        {
            // A file matching the search pattern that is not a compound storage file stops the
            // whole scan here.
            if (!NativeMethods.IsStorageFile(filePath))
            {
                throw new ImprimaturException(StringVault.Get(221174));
            }

            FamilyDetail info;
            // The storage root is disposed when this block exits, including when parsing throws.
            using (FamilyStorageRoot storageRoot = new FamilyStorageRoot(filePath))
            {
                if (!storageRoot.BaseRoot.StreamExists(StringVault.Get(221252)))
                {
                    throw new ImprimaturException(StringVault.Get(221272));
                }

                using (Stream infoStream = storageRoot.BaseRoot.GetStreamInfo(StringVault.Get(221252)).GetStream(FileMode.Open, FileAccess.Read))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, Load does not fetch external DTDs or entities referenced
                    // by the XML.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(infoStream);
                    // The family name comes from the file name without extension, not from the
                    // XML.
                    string familyName = Path.GetFileNameWithoutExtension(filePath);
                    string version = ReadFamilyVersion(xmlDoc, filePath);
                    bool isHosted = ReadIsHosted(xmlDoc,  filePath);
                    string manufacturer = ReadManufacturerName(xmlDoc);
                    // Category and localization are derived from the path by FamilyInformation
                    // rather than from the stream.
                    string category = FamilyInformation.GetCategory(filePath);
                    string localization = FamilyInformation.GetLocalization(filePath);
                    info = new FamilyDetail(familyName, manufacturer, version, isHosted, category, localization);
                }
            }

            return info;
        }
    }
}
