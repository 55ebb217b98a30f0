/*
 * Resolves the folders that hold family, schedule-family, tag and image content, and finds files
 * in them by name. Each folder is built lazily from a root given by the path-setting manager,
 * sometimes joined with the content folder stored by Initialize, plus a fixed subfolder name; once
 * built, it is kept. Each folder is wrapped once in a DirectoryInfoCache, whose listing is reused
 * until Refresh is called on it. The Find methods try the custom location before the standard one
 * and, when asked to refresh, recheck stale hits on disk and rescan the listings before returning
 * null. Initialize must run before any folder that uses the content folder is first read.
 */
using System;
using System.Linq;
using System.IO;

using Melvemex.MiriNor.EL.Revit.BL.Shared;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;

namespace ContentManagement
{
    /// <summary>
    /// Single shared instance reached through Instance; the constructor is private, so every caller
    /// sees the same folders and caches.
    /// </summary>
    public class FamilyPathManager
    {
        /// <summary>
        /// Created on the first read of Instance and kept for the rest of the process.
        /// </summary>
        private static FamilyPathManager instance;

        /// <summary>
        /// Null until Initialize sets it; the families and tag paths are built from it.
        /// </summary>
        private string contentFolder;
        private string contentName;

        /// <summary>
        /// Each directory field stays null until its property first builds it, and is then returned
        /// unchanged, so a later Initialize with another folder does not move a directory that is
        /// already built.
        /// </summary>
        private DirectoryInfo directoryInfoFamilies;
        private DirectoryInfo directoryInfoCustomFamilies;
        private DirectoryInfo directoryInfoComposite;
        private DirectoryInfo directoryInfoCompositeMountingBoxes;
        private DirectoryInfo directoryInfoCompositeFrames;
        private DirectoryInfo directoryInfoTemporaryFolder;
        private DirectoryInfo directoryInfoTemporaryCompositePictures;
        private DirectoryInfo directoryInfoTemporaryComposedAddonImages;
        private DirectoryInfo directoryInfoElTags;
        private DirectoryInfo directoryInfoCustomElTags;
        private DirectoryInfo directoryInfoImages;
        private DirectoryInfo directoryInfoCustomImages;

        /// <summary>
        /// Each cache wraps one directory and is created on first read of its property; the Find
        /// methods rescan a cache's listing through its Refresh.
        /// </summary>
        private DirectoryInfoCache cacheFamilies;
        private DirectoryInfoCache cacheCustomFamilies;
        private DirectoryInfoCache cacheScheduleFamilies;
        private DirectoryInfoCache cacheCustomScheduleFamilies;
        private DirectoryInfoCache cacheCustom3DFamilies;
        private DirectoryInfoCache cacheTemporaryComposedAddonImages;
        private DirectoryInfoCache cacheElTags;
        private DirectoryInfoCache cacheCustomElTags;
        private DirectoryInfoCache cacheImages;
        private DirectoryInfoCache cacheCustomImages;

        /// <summary>
        /// Lazily creates the single instance on first access; all Find methods go through this
        /// property rather than this.
        /// </summary>
        public static FamilyPathManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new FamilyPathManager();
                }
                return instance;
            }
        }

        public DirectoryInfo DirectoryInfoFamilies
        {
            get
            {
                // Built once; the assertion stops the build before Path.Combine is handed a null
                // content folder.
                if (directoryInfoFamilies == null)
                {
                    Assertions.Assert.NotNull(contentFolder, EncodedStrings.Get(198514));
                    // Joins families root, content folder and a fixed subfolder name, for example
                    // root "C:\Fam" with folder "Set1" gives "C:\Fam\Set1\<subfolder>".
                    directoryInfoFamilies = new DirectoryInfo(Path.Combine(Path.Combine(Melvemex.Shared.StabiCAD.BusinessLayer.SettingSystem.BLPathSettingManager.Instance().getFamiliesDir(), contentFolder), EncodedStrings.Get(198550)));
                }
                return directoryInfoFamilies;
            }
        }

        public DirectoryInfo DirectoryInfoCustomFamilies
        {
            get
            {
                if (directoryInfoCustomFamilies == null)
                {
                    // The custom root is not combined with the content folder, so custom families
                    // are shared by every content folder, under the same subfolder name as the
                    // standard path.
                    directoryInfoCustomFamilies = new DirectoryInfo(Path.Combine(Melvemex.Shared.StabiCAD.BusinessLayer.SettingSystem.BLPathSettingManager.Instance().getCustomFamiliesDir(), EncodedStrings.Get(198550)));
                }
                return directoryInfoCustomFamilies;
            }
        }

        public DirectoryInfo DirectoryInfoComposite
        {
            get
            {
                if (directoryInfoComposite == null)
                {
                    Assertions.Assert.NotNull(contentFolder, EncodedStrings.Get(198514));
                    // Reading DirectoryInfoFamilies here builds the families directory first if
                    // needed, so the composite folder always sits under it.
                    directoryInfoComposite = DirectoryHelper.GetSubDirectory(DirectoryInfoFamilies, EncodedStrings.Get(198574));
                }
                return directoryInfoComposite;
            }
        }

        public DirectoryInfo DirectoryInfoCompositeMountingBoxes
        {
            get
            {
                if (directoryInfoCompositeMountingBoxes == null)
                {
                    Assertions.Assert.NotNull(contentFolder, EncodedStrings.Get(198514));
                    // Chains through DirectoryInfoComposite, which chains through
                    // DirectoryInfoFamilies, so one read can build all three.
                    directoryInfoCompositeMountingBoxes = DirectoryHelper.GetSubDirectory(DirectoryInfoComposite, EncodedStrings.Get(198596));
                }
                return directoryInfoCompositeMountingBoxes;
            }
        }

        public DirectoryInfo DirectoryInfoCompositeFrames
        {
            get
            {
                if (directoryInfoCompositeFrames == null)
                {
                    Assertions.Assert.NotNull(contentFolder, EncodedStrings.Get(198514));
                    // Same chain as the mounting-box folder, with a different child name under the
                    // composite folder.
                    directoryInfoCompositeFrames = DirectoryHelper.GetSubDirectory(DirectoryInfoComposite, EncodedStrings.Get(198628));
                }
                return directoryInfoCompositeFrames;
            }
        }

        public DirectoryInfo DirectoryInfoTemporaryFolder
        {
            get
            {
                if (directoryInfoTemporaryFolder == null)
                {
                    // Taken directly from the configured temp root, with no content folder, so it
                    // is usable before Initialize.
                    directoryInfoTemporaryFolder = new DirectoryInfo(Melvemex.Shared.StabiCAD.BusinessLayer.SettingSystem.BLPathSettingManager.Instance().getTempDir());
                }
                return directoryInfoTemporaryFolder;
            }
        }

        public DirectoryInfo DirectoryInfoTemporaryCompositePictures
        {
            get
            {
                if (directoryInfoTemporaryCompositePictures == null)
                {
                    // Child of the temp root; reading it builds the temp root first.
                    directoryInfoTemporaryCompositePictures = DirectoryHelper.GetSubDirectory(DirectoryInfoTemporaryFolder, EncodedStrings.Get(198644));
                }
                return directoryInfoTemporaryCompositePictures;
            }
        }

        public DirectoryInfo DirectoryInfoTemporaryComposedAddonImages
        {
            get
            {
                if (directoryInfoTemporaryComposedAddonImages == null)
                {
                    // Second child of the temp root; its cache is exposed as
                    // DirectoryInfoCacheTemporaryComposedAddonImages.
                    directoryInfoTemporaryComposedAddonImages = DirectoryHelper.GetSubDirectory(DirectoryInfoTemporaryFolder, EncodedStrings.Get(198684));
                }
                return directoryInfoTemporaryComposedAddonImages;
            }
        }

        public DirectoryInfo DirectoryInfoElTags
        {
            get
            {
                if (directoryInfoElTags == null)
                {
                    // Same layout as the families path, families root then content folder, but
                    // with the tag subfolder name; Path.Combine throws ArgumentNullException if
                    // the content folder is still null.
                    directoryInfoElTags = new DirectoryInfo(Path.Combine(Path.Combine(Melvemex.Shared.StabiCAD.BusinessLayer.SettingSystem.BLPathSettingManager.Instance().getFamiliesDir(), contentFolder), EncodedStrings.Get(198730)));
                }
                return directoryInfoElTags;
            }
        }

        public DirectoryInfo DirectoryInfoCustomElTags
        {
            get
            {
                if (directoryInfoCustomElTags == null)
                {
                    // Custom tags sit directly under the custom families root, with no content
                    // folder, using the same subfolder name as the standard tag path.
                    directoryInfoCustomElTags = new DirectoryInfo(Path.Combine(Melvemex.Shared.StabiCAD.BusinessLayer.SettingSystem.BLPathSettingManager.Instance().getCustomFamiliesDir(), EncodedStrings.Get(198730)));
                }
                return directoryInfoCustomElTags;
            }
        }

        public DirectoryInfo DirectoryInfoImages
        {
            get
            {
                if (directoryInfoImages == null)
                {
                    Assertions.Assert.NotNull(contentFolder, EncodedStrings.Get(198514));
                    // The path uses the images root and the shared subfolder name only, while the
                    // assertion above still requires Initialize to have set the content folder
                    // first.
                    directoryInfoImages = new DirectoryInfo(Path.Combine(Melvemex.Shared.StabiCAD.BusinessLayer.SettingSystem.BLPathSettingManager.Instance().getImagesDir(), EncodedStrings.Get(198550)));
                }
                return directoryInfoImages;
            }
        }

        public DirectoryInfo DirectoryInfoCustomImages
        {
            get
            {
                if (directoryInfoCustomImages == null)
                {
                    // Custom images root joined with the same subfolder name used for families and
                    // images.
                    directoryInfoCustomImages = new DirectoryInfo(Path.Combine(Melvemex.Shared.StabiCAD.BusinessLayer.SettingSystem.BLPathSettingManager.Instance().getCustomImagesDir(), EncodedStrings.Get(198550)));
                }
                return directoryInfoCustomImages;
            }
        }

        public DirectoryInfoCache DirectoryInfoCacheFamilies
        {
            get
            {
                if (cacheFamilies == null)
                {
                    // Wraps the standard families directory; the schedule cache below is looked up
                    // among this cache's child caches.
                    cacheFamilies = new DirectoryInfoCache(DirectoryInfoFamilies);
                }
                return cacheFamilies;
            }
        }

        public DirectoryInfoCache DirectoryInfoCacheCustomFamilies
        {
            get
            {
                if (cacheCustomFamilies == null)
                {
                    // Wraps the custom families directory; the custom schedule and custom 3D
                    // caches are looked up among its child caches.
                    cacheCustomFamilies = new DirectoryInfoCache(DirectoryInfoCustomFamilies);
                }
                return cacheCustomFamilies;
            }
        }

        public DirectoryInfoCache DirectoryInfoCacheScheduleFamilies
        {
            get
            {
                if (cacheScheduleFamilies == null)
                {
                    // Reuses an existing child cache of the families cache whose directory name
                    // matches exactly; string.Equals here is ordinal and case-sensitive, so a
                    // folder name that differs only in letter case does not match.
                    cacheScheduleFamilies = DirectoryInfoCacheFamilies.LstDirectoryInfoCaches.
                        FirstOrDefault(new Func<DirectoryInfoCache, bool>(item => item.DirectoryInfo.Name.Equals(EncodedStrings.Get(198766)
                    )));
                    if (cacheScheduleFamilies == null)
                    {
                        // When no child cache matches, a separate cache is built on the named
                        // subfolder; the result is stored, so this lookup happens only once.
                        cacheScheduleFamilies = new DirectoryInfoCache(DirectoryHelper.GetSubDirectory(DirectoryInfoFamilies, EncodedStrings.Get(198766)));
                    }
                }
                return cacheScheduleFamilies;
            }
        }

        public DirectoryInfoCache DirectoryInfoCacheCustomScheduleFamilies
        {
            get
            {
                if (cacheCustomScheduleFamilies == null)
                {
                    // Same lookup as the standard schedule cache, but among the child caches of
                    // the custom families cache.
                    cacheCustomScheduleFamilies = DirectoryInfoCacheCustomFamilies.LstDirectoryInfoCaches.
                        FirstOrDefault(new Func<DirectoryInfoCache, bool>(item => item.DirectoryInfo.Name.Equals(EncodedStrings.Get(198766)
                    )));
                    if (cacheCustomScheduleFamilies == null)
                    {
                        cacheCustomScheduleFamilies = new DirectoryInfoCache(DirectoryHelper.GetSubDirectory(DirectoryInfoCustomFamilies, EncodedStrings.Get(198766)));
                    }
                }
                return cacheCustomScheduleFamilies;
            }
        }

        public DirectoryInfoCache DirectoryInfoCacheCustom3DFamilies
        {
            get
            {
                if (cacheCustom3DFamilies == null)
                {
                    // Looks for a child cache named by the path-setting manager's 3D subfolder
                    // constant, with the same fallback to a new cache when none exists.
                    cacheCustom3DFamilies = DirectoryInfoCacheCustomFamilies.LstDirectoryInfoCaches.
                        FirstOrDefault(new Func<DirectoryInfoCache, bool>(item => item.DirectoryInfo.Name.Equals(
                            Melvemex.Shared.StabiCAD.BusinessLayer.SettingSystem.BLPathSettingManager.SUBDIRECTORY_3DFAMILIES))
                        );
                    if (cacheCustom3DFamilies == null)
                    {
                        cacheCustom3DFamilies = new DirectoryInfoCache(DirectoryHelper.GetSubDirectory(DirectoryInfoCustomFamilies, Melvemex.Shared.StabiCAD.BusinessLayer.SettingSystem.BLPathSettingManager.SUBDIRECTORY_3DFAMILIES));
                    }
                }
                return cacheCustom3DFamilies;
            }
        }

        public DirectoryInfoCache DirectoryInfoCacheTemporaryComposedAddonImages
        {
            get
            {
                if (cacheTemporaryComposedAddonImages == null)
                {
                    // Cache over the temp child folder for composed add-on images; reading it may
                    // build the temp root and its child first.
                    cacheTemporaryComposedAddonImages = new DirectoryInfoCache(DirectoryInfoTemporaryComposedAddonImages);
                }
                return cacheTemporaryComposedAddonImages;
            }
        }

        public DirectoryInfoCache DirectoryInfoCacheElTags
        {
            get
            {
                if (cacheElTags == null)
                {
                    // Cache over the standard tag directory; reading it requires Initialize
                    // because the path uses the content folder.
                    cacheElTags = new DirectoryInfoCache(DirectoryInfoElTags);
                }
                return cacheElTags;
            }
        }

        public DirectoryInfoCache DirectoryInfoCacheCustomElTags
        {
            get
            {
                if (cacheCustomElTags == null)
                {
                    cacheCustomElTags = new DirectoryInfoCache(DirectoryInfoCustomElTags);
                }
                return cacheCustomElTags;
            }
        }

        public DirectoryInfoCache DirectoryInfoCacheImages
        {
            get
            {
                if (cacheImages == null)
                {
                    cacheImages = new DirectoryInfoCache(DirectoryInfoImages);
                }
                return cacheImages;
            }
        }

        public DirectoryInfoCache DirectoryInfoCacheCustomImages
        {
            get
            {
                if (cacheCustomImages == null)
                {
                    cacheCustomImages = new DirectoryInfoCache(DirectoryInfoCustomImages);
                }
                return cacheCustomImages;
            }
        }

        /// <summary>
        /// Returns a custom family file by name, or null. With refresh set to No, it trusts the
        /// cached lookup. With Yes, a cached hit is rechecked on disk, and a miss or stale hit
        /// triggers a rescan and one retry.
        /// </summary>
        public FileInfo FindCustomFamilyFile(string fileName, RefreshFileCache refresh)
        {
            FileInfo file = Instance.DirectoryInfoCacheCustomFamilies.GetFile(fileName);

            if (refresh == RefreshFileCache.Yes && file != null)
            {
                // A cached FileInfo can describe a file deleted since the scan; Refresh reloads
                // its state so Exists reflects the disk now.
                file.Refresh();
                if (!file.Exists)
                {
                    file = null;
                }
            }

            if (refresh == RefreshFileCache.Yes && file == null)
            {
                // Rescans the whole custom families listing before the retry, so files added since
                // the last scan can be found.
                Instance.DirectoryInfoCacheCustomFamilies.Refresh();
                file = Instance.DirectoryInfoCacheCustomFamilies.GetFile(fileName);
            }

            return file;
        }

        public FileInfo FindFamilyFile(string fileName, RefreshFileCache refresh)
        {
            // Same steps as FindCustomFamilyFile, against the standard families cache only.
            FileInfo file = Instance.DirectoryInfoCacheFamilies.GetFile(fileName);

            if (refresh == RefreshFileCache.Yes && file != null)
            {
                file.Refresh();
                if (!file.Exists)
                {
                    file = null;
                }
            }

            if (refresh == RefreshFileCache.Yes && file == null)
            {
                Instance.DirectoryInfoCacheFamilies.Refresh();
                file = Instance.DirectoryInfoCacheFamilies.GetFile(fileName);
            }

            return file;
        }

        /// <summary>
        /// Custom files win over standard files of the same name; refresh is passed to both, so
        /// with Yes a full miss rescans both caches in turn.
        /// </summary>
        public FileInfo FindAnyFamilyFile(string fileName, RefreshFileCache refresh)
        {
            FileInfo file = FindCustomFamilyFile(fileName, refresh);

            if (file == null)
            {
                file = FindFamilyFile(fileName, refresh);
            }

            return file;
        }

        /// <summary>
        /// Looks in the custom schedule cache, then the standard one, verifying each hit on disk
        /// when refresh is Yes. Only after both cached lookups fail does it rescan them, custom
        /// first, so a custom file still takes priority.
        /// </summary>
        public FileInfo FindScheduleFamilyFile(string fileName, RefreshFileCache refresh)
        {
            FileInfo file = (Instance.DirectoryInfoCacheCustomScheduleFamilies != null ?
                Instance.DirectoryInfoCacheCustomScheduleFamilies.GetFile(fileName) : null);

            if (refresh == RefreshFileCache.Yes && file != null)
            {
                file.Refresh();
                if (!file.Exists)
                {
                    file = null;
                }
            }

            // Falls back to the standard schedule cache when the custom lookup missed or its hit
            // no longer exists.
            if (file == null)
            {
                file = (Instance.DirectoryInfoCacheScheduleFamilies != null ?
                    Instance.DirectoryInfoCacheScheduleFamilies.GetFile(fileName) : null);

                if (refresh == RefreshFileCache.Yes && file != null)
                {
                    file.Refresh();
                    if (!file.Exists)
                    {
                        file = null;
                    }
                }
            }

            // Rescans happen only on a total miss; trace: custom hit removed from disk and
            // standard miss, then the custom cache is rescanned, and the standard cache only if
            // that still fails.
            if (refresh == RefreshFileCache.Yes)
            {
                if (file == null)
                {
                    Instance.DirectoryInfoCacheCustomScheduleFamilies.Refresh();
                    file = Instance.DirectoryInfoCacheCustomScheduleFamilies.GetFile(fileName);
                }
                if (file == null)
                {
                    Instance.DirectoryInfoCacheScheduleFamilies.Refresh();
                    file = Instance.DirectoryInfoCacheScheduleFamilies.GetFile(fileName);
                }
            }

            return file;
        }

        /// <summary>
        /// Tries custom families, then standard families, checking each cached hit on disk when
        /// refresh is Yes; on a total miss with Yes, it rescans the custom 3D subfolder cache, then
        /// the standard families cache.
        /// </summary>
        public FileInfo FindModelFamilyFile(string fileName, RefreshFileCache refresh)
        {
            FileInfo file = (Instance.DirectoryInfoCacheCustomFamilies != null ?
                Instance.DirectoryInfoCacheCustomFamilies.GetFile(fileName) : null);

            if (refresh == RefreshFileCache.Yes && file != null)
            {
                file.Refresh();
                if (!file.Exists)
                {
                    file = null;
                }
            }

            if (file == null)
            {
                file = (Instance.DirectoryInfoCacheFamilies != null ?
                    Instance.DirectoryInfoCacheFamilies.GetFile(fileName) : null);

                if (refresh == RefreshFileCache.Yes && file != null)
                {
                    file.Refresh();
                    if (!file.Exists)
                    {
                        file = null;
                    }
                }
            }

            // The rescan order keeps custom before standard, but the custom step here refreshes
            // and searches the 3D subfolder cache, not the whole custom families cache.
            if (refresh == RefreshFileCache.Yes)
            {
                if (file == null)
                {
                    Instance.DirectoryInfoCacheCustom3DFamilies.Refresh();
                    file = Instance.DirectoryInfoCacheCustom3DFamilies.GetFile(fileName);
                }
                if (file == null)
                {
                    Instance.DirectoryInfoCacheFamilies.Refresh();
                    file = Instance.DirectoryInfoCacheFamilies.GetFile(fileName);
                }
            }

            return file;
        }

        /// <summary>
        /// Same custom-then-standard lookup, disk recheck and rescan order as
        /// FindScheduleFamilyFile, applied to the tag caches.
        /// </summary>
        public FileInfo FindElTagFile(string fileName, RefreshFileCache refresh)
        {
            FileInfo file = Instance.DirectoryInfoCacheCustomElTags.GetFile(fileName);

            if (refresh == RefreshFileCache.Yes && file != null)
            {
                file.Refresh();
                if (!file.Exists)
                {
                    file = null;
                }
            }

            if (file == null)
            {
                file = Instance.DirectoryInfoCacheElTags.GetFile(fileName);
                if (refresh == RefreshFileCache.Yes && file != null)
                {
                    file.Refresh();
                    if (!file.Exists)
                    {
                        file = null;
                    }
                }
            }

            // Only reached with refresh set to Yes; each cache is rescanned only if nothing has
            // been found yet.
            if (refresh == RefreshFileCache.Yes)
            {
                if (file == null)
                {
                    Instance.DirectoryInfoCacheCustomElTags.Refresh();
                    file = Instance.DirectoryInfoCacheCustomElTags.GetFile(fileName);
                }

                if (file == null)
                {
                    Instance.DirectoryInfoCacheElTags.Refresh();
                    file = Instance.DirectoryInfoCacheElTags.GetFile(fileName);
                }
            }
            return file;
        }

        /// <summary>
        /// Looks in custom images, then standard images. A cached hit is returned without a disk
        /// recheck even when refresh is Yes, so refresh only matters when both lookups miss.
        /// </summary>
        public FileInfo FindImageFile(string fileName, RefreshFileCache refresh)
        {
            FileInfo file = Instance.DirectoryInfoCacheCustomImages.GetFile(fileName);

            if (file == null)
            {
                file = Instance.DirectoryInfoCacheImages.GetFile(fileName);
            }

            // On a miss, each image cache is rescanned in turn, custom first, and searched once
            // more.
            if (refresh == RefreshFileCache.Yes)
            {
                if (file == null)
                {
                    Instance.DirectoryInfoCacheCustomImages.Refresh();
                    file = Instance.DirectoryInfoCacheCustomImages.GetFile(fileName);
                }

                if (file == null)
                {
                    Instance.DirectoryInfoCacheImages.Refresh();
                    file = Instance.DirectoryInfoCacheImages.GetFile(fileName);
                }
            }

            return file;
        }

        /// <summary>
        /// Builds the error with the file name and both searched folders. Reading the cache
        /// properties may build the caches and their directories, so this also requires Initialize.
        /// </summary>
        public Melvemex.Shared.General.Exceptions.EStabiException CreateFamilyNotFoundException(string fileName)
        {
            string standardPath = DirectoryInfoCacheFamilies.DirectoryInfo.FullName;
            string customPath = DirectoryInfoCacheCustomFamilies.DirectoryInfo.FullName;
            return new Melvemex.Shared.General.Exceptions.EStabiException(1381368435, fileName, standardPath, customPath);
        }

        /// <summary>
        /// A symbol with no family defined is reported as its family not being found.
        /// </summary>
        public Melvemex.Shared.General.Exceptions.EStabiException CreateSymbolNotDefinedException(string symbolName) => CreateFamilyNotFoundException(symbolName);

        /// <summary>
        /// Carries the file name and a fixed encoded text instead of folder paths, so it does not
        /// touch any cache or directory.
        /// </summary>
        public Melvemex.Shared.General.Exceptions.EStabiException CreateFamilyLoadException(string fileName)
        {
            return new Melvemex.Shared.General.Exceptions.EStabiException(1381368433, fileName, EncodedStrings.Get(198788));
        }

        /// <summary>
        /// Same argument layout and code as CreateFamilyNotFoundException, with the schedule
        /// subfolders as the reported paths.
        /// </summary>
        public Melvemex.Shared.General.Exceptions.EStabiException CreateScheduleFamilyNotFoundException(string fileName)
        {
            string standardPath = DirectoryInfoCacheScheduleFamilies.DirectoryInfo.FullName;
            string customPath = DirectoryInfoCacheCustomScheduleFamilies.DirectoryInfo.FullName;
            return new Melvemex.Shared.General.Exceptions.EStabiException(1381368435, fileName, standardPath, customPath);
        }

        /// <summary>
        /// Same code as the other not-found errors; the reported paths are the standard and custom
        /// tag folders.
        /// </summary>
        public Melvemex.Shared.General.Exceptions.EStabiException CreateElTagNotFoundException(string fileName)
        {
            string standardPath = DirectoryInfoCacheElTags.DirectoryInfo.FullName;
            string customPath = DirectoryInfoCacheCustomElTags.DirectoryInfo.FullName;
            return new Melvemex.Shared.General.Exceptions.EStabiException(1381368435, fileName, standardPath, customPath);
        }

        /// <summary>
        /// Uses the tag folders like CreateElTagNotFoundException, but with a different error code.
        /// </summary>
        public Melvemex.Shared.General.Exceptions.EStabiException CreateElTagLoadException(string fileName)
        {
            string standardPath = DirectoryInfoCacheElTags.DirectoryInfo.FullName;
            string customPath = DirectoryInfoCacheCustomElTags.DirectoryInfo.FullName;
            return new Melvemex.Shared.General.Exceptions.EStabiException(1381368422, fileName, standardPath, customPath);
        }

        /// <summary>
        /// Same argument layout as the other not-found errors, with its own code and the two image
        /// folders as the paths.
        /// </summary>
        public Melvemex.Shared.General.Exceptions.EStabiException CreateImageNotFoundException(string fileName)
        {
            string standardPath = DirectoryInfoCacheImages.DirectoryInfo.FullName;
            string customPath = DirectoryInfoCacheCustomImages.DirectoryInfo.FullName;
            return new Melvemex.Shared.General.Exceptions.EStabiException(1162609779, fileName, standardPath, customPath);

        }

        /// <summary>
        /// Private, so Instance is the only way to get an object of this class.
        /// </summary>
        private FamilyPathManager()
        {
        }

        /// <summary>
        /// Stores both values and nothing else; directories already built keep the folder in force
        /// when they were first read.
        /// </summary>
        public void Initialize(string folder, string name)
        {
            contentFolder = folder;
            contentName = name;
        }

        /// <summary>
        /// Returns an empty string, never null, before Initialize has been called or if it was
        /// given a null folder.
        /// </summary>
        public string GetContentFolder()
        {
            if (contentFolder != null)
            {
                return contentFolder;
            }
            return string.Empty;
        }
    }
}
