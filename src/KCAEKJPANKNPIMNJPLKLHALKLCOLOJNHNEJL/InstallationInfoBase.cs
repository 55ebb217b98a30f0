using System;
using System.Collections.Generic;

namespace KCAEKJPANKNPIMNJPLKLHALKLCOLOJNHNEJL
{
    /// <summary>
    /// Base class to hold common data.
    /// </summary>
    public abstract class InstallationInfoBase : IHostApplicationInfo
    {
        #region Protected data members

        /// <summary>
        /// True if installed otherwise false.
        /// </summary>
        protected bool isInstalled;

        /// <summary>
        /// Version info of the installed version.
        /// </summary>
        protected Dictionary<string, int> installedVersionInfo;

        /// <summary>
        /// Version info of the supported versions.
        /// </summary>
        protected Dictionary<string, int> supportedVersionInfo;

        /// <summary>
        /// Version info of the suggested versions
        /// </summary>
        protected Dictionary<string, string> suggestedVersionInfo;

        /// <summary>
        /// Current version.
        /// </summary>
        protected string currentVersion;

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public InstallationInfoBase()
            : base()
        {
            // All three dictionaries start empty and are never null, so the properties and lookups
            // below need no null checks.
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            supportedVersionInfo = new Dictionary<string, int>();
            installedVersionInfo = new Dictionary<string, int>();
            suggestedVersionInfo = new Dictionary<string, string>();
            isInstalled = false;
            currentVersion = null;
        }//constructor
        #endregion

        #region Public properties

        /// <summary>
        /// True if installed otherwise false.
        /// </summary>
        public abstract bool IsInstalled
        {
            get;
        }//property IsInstalled

        /// <summary>
        /// The current version for label of the installed version of Drawings.
        /// </summary>
        public virtual string CurrentVersion
        {
            get
            {
                if (IsInstalled == false) { }

                return (currentVersion);
            }
        }//property CurrentVersion

        /// <summary>
        /// The version info of the installed version as Application version dictionary..
        /// </summary>
        public virtual Dictionary<string, int> InstalledVersionInfo
        {
            get
            {
                if (IsInstalled == false) { }

                return installedVersionInfo;
            }
        }//property InstalledVersionInfo

        /// <summary>
        /// Acquire the property for SupportedVersionInfo.
        /// </summary>
        public virtual Dictionary<string, int> SupportedVersionInfo
        {
            get
            {
                return supportedVersionInfo;
            }
        }//property SupportedVersionInfo
        #endregion

        #region Public methods

        /// <summary>
        /// Returns true if the specified application is supported by this version of Er@Web.
        /// </summary>
        /// <param name="application">Name of the application</param>
        /// <returns>True if supported otherwise false.</returns>
        public virtual bool IsApplicationSupported(string application)
        {
            if (IsInstalled == false) { }

            bool isSupported = false;

            // Keys are scanned in enumeration order from the requested application onward. The
            // application counts as supported if it, or any key after it, is installed.
            if (supportedVersionInfo.ContainsKey(application))
            {
                bool found = false;
                foreach (string key in supportedVersionInfo.Keys)
                {
                    if (key == application)
                    {
                        found = true;
                    }
                    if (found)
                    {
                        // Once the requested key has been passed, each later key replaces the
                        // result until one is found installed.
                        isSupported = installedVersionInfo.ContainsKey(key);
                    }
                    if (isSupported)
                    {
                        break;
                    }
                }//foreach
            }
            return isSupported;
        }//method

        /// <summary>
        /// Returns true if specified drawing is Installed false otherwise.
        /// </summary>
        /// <param name="drawingName">Name of the drawing</param>
        /// <returns>True if installed otherwise false.</returns>
        public virtual bool IsDrawingInstalled(string drawingName)
        {
            if (IsInstalled == false) { }

            // Only the installed table is checked; the supported table plays no part here.
            return installedVersionInfo.ContainsKey(drawingName);
        }//method

        /// <summary>
        /// Create Method.
        /// </summary>
        /// <param name="process">Specificator for the method behavior.</param>
        /// <returns>Depends on process value.</returns>
        public virtual object Create(string process)
        {
            // Both Create overloads always throw here, so a subclass has to override them before
            // they can be used.
            throw new NotImplementedException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15592));
        }//method

        /// <summary>
        /// Create Method.
        /// </summary>        
        /// <returns>Depends on process value.</returns>
        public virtual object Create()
        {
            throw new NotImplementedException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15592));
        }//method

        bool IHostApplicationInfo.IsVersionInstalled(string version) => IsDrawingInstalled(version);

        bool IHostApplicationInfo.IsVersionSupported(string version) => IsApplicationSupported(version);

        object IHostApplicationInfo.GetApplication(string version) => Create(version);

        object IHostApplicationInfo.GetApplication() => Create();
        #endregion
    }//class
}//namespace
