using System;
using System.Windows;

using KCAEKJPANKNPIMNJPLKLHALKLCOLOJNHNEJL;

namespace CHADPAODCHEKKLGJOOFFANKFPEFOKALCLMIG
{
    /// <summary>
    /// <c>Class</c> Constant class for all the constant strings of the program.
    /// </summary>
    public class ApplicationInfo
    {
        #region Public data members
        /// <summary>
        /// <var>ApplicationType</var> Alarm system design module variable
        /// </summary>
        public static String ApplicationType;

        /// <summary>
        /// <var>ApplicationVersion</var> Application version.
        /// </summary>
        public static String ApplicationVersion;

        /// <summary>
        /// <var>ApplicationBuildDate</var> Application build date.
        /// </summary>
        public static String ApplicationBuildDate;

        /// <summary>
        /// <var>INSTALLATION TYPE</var> Installation Type.
        /// </summary>
        public static String InstallationType;

        /// <summary>
        /// <var>MODULE NAME</var> Module Name.
        /// </summary>
        public static String ModuleName;

        /// <summary>
        /// <var>KBMMODULE NAME</var> .
        /// </summary>
        public static String KbmModuleName;
        #endregion

        #region Constructors
        /// <summary>
        /// <c>Method</c> Static constructor setting the constant strings.
        /// </summary>
        static ApplicationInfo()
        {
            // Runs once, before the first use of the class, and fills the shared static fields.
            // These are separate from the per-instance values held by the setters and getters.
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            ApplicationType = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15476);
            ApplicationVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15492);
            ApplicationBuildDate = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15506);
            InstallationType = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15516);
            ModuleName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15528);
            KbmModuleName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15540);
        }

        /// <summary>
        /// <c>Method</c> Constructor.
        /// </summary>
        public ApplicationInfo()
        {
            // Instance fields start as null until their setters are called.
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
        #endregion

        #region Setter Methods
        /// <summary>
        /// <c>Method</c> To set the value of the variable: ApplicationType.
        /// </summary>
        /// <param name="applicationType">Application type</param>
        public void SetApplicationType(String applicationType)
        {
            // Writes only this instance's field; the static ApplicationType stays as set by the
            // static constructor.
            _applicationType = applicationType;
        }

        /// <summary>
        /// <c>Method</c> To set the value of the variable: ApplicationVersion.
        /// </summary>
        /// <param name="applicationVersion">Application Version</param>
        public void SetApplicationVersion(String applicationVersion)
        {
            _applicationVersion = applicationVersion;
        }

        /// <summary>
        /// <c>Method</c> To set the value of the variable: ApplicationBuildDate.
        /// </summary>
        /// <param name="applicationBuildDate">Application Build Date</param>
        public void SetApplicationBuildDate(String applicationBuildDate)
        {
            _applicationBuildDate = applicationBuildDate;
        }

        /// <summary>
        /// <c>Method</c> To set the value of the variable: Installation Type.
        /// </summary>
        /// <param name="applicationInstallationType">applicationInstallationType.</param>
        public void SetInstallationType(String applicationInstallationType)
        {
            _installationType = applicationInstallationType;
        }
        #endregion

        #region Getter Methods
        /// <summary>
        /// <c>Method</c> To Get the value of the variable: ApplicationType.
        /// </summary>
        /// <returns>
        /// Value of ApplicationType
        /// </returns>
        public String GetApplicationType()
        {
            // Returns null if SetApplicationType has not been called on this instance.
            return _applicationType;
        }

        /// <summary>
        /// <c>Method</c> To Get the value of the variable: ApplicationVersion.
        /// </summary>
        /// <returns>
        /// Value of ApplicationVersion
        /// </returns>
        public String GetApplicationVersion()
        {
            return _applicationVersion;
        }

        /// <summary>
        /// <c>Method</c> To Get the value of the variable: ApplicationBuildDate.
        /// </summary>
        /// <returns> Application build date.
        /// Value of ApplicationBuildDate.
        /// </returns>
        public String GetApplicationBuildDate()
        {
            return _applicationBuildDate;
        }

        /// <summary>
        /// <c>Method</c> To Get the value of the variable: Installation Type.
        /// </summary>
        /// <returns>
        /// Value of Installation Type</returns>
        public String GetInstallationType()
        {
            return _installationType;
        }
        #endregion

        #region Private members
        /// <summary>
        /// <var>ApplicationType_Variable</var> Holds the ApplicationType.
        /// </summary>
        private String _applicationType;

        /// <summary>
        /// <var>ApplicationVersion_Variable</var> Holds the ApplicationVersion.
        /// </summary>
        private String _applicationVersion;

        /// <summary>
        /// <var>ApplicationBuildDate_Variable</var> Holds the ApplicationBuildDate.
        /// </summary>
        private String _applicationBuildDate;

        /// <summary>
        /// <var>Installation_Type_Variable</var> Holds the Installation Type.
        /// </summary>
        private String _installationType;
        #endregion
    }//class
}//namespace
