using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;

using KCAEKJPANKNPIMNJPLKLHALKLCOLOJNHNEJL;
using System.Runtime.InteropServices;
using System.IO;

namespace CHADPAODCHEKKLGJOOFFANKFPEFOKALCLMIG
{
    #region Class documentation
    /// <summary>
    /// Application configuration singleton.
    /// </summary>
    #endregion
    [Guid("E09EFF5C-78A6-428c-B974-754B13230E96")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ApplicationConfiguration : OLCMJLBIKCEKEHHOJJOEFHIFHJAPPFGGNIIG
    {
        #region Private variables
        /// <summary>
        /// Reference to self.
        /// </summary>
        private static ApplicationConfiguration _instance = null;

        /// <summary>
        /// Wether cache has been initilised
        /// </summary>
        bool _cacheInitialised = false;

        /// <summary>
        /// Application variables
        /// </summary>
        System.Collections.Hashtable _variables;
        #endregion

        #region Constructor / Destructor
        /// <summary>
        /// Static constructor
        /// </summary>
        static ApplicationConfiguration()
        {
            // The static constructor makes this call before any static member or instance of the
            // class is used.
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ApplicationConfiguration()
            : base()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            _variables = new System.Collections.Hashtable();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Method to create new configuration object optionally initialised with current configuration.
        /// 
        /// </summary>
        /// <returns>Object of type Configuration otherwise null</returns>
        public virtual OLCMJLBIKCEKEHHOJJOEFHIFHJAPPFGGNIIG Create()
        {
            // Returns the shared singleton, not a new object, so every caller reads and writes the
            // same variable table.
            return Instance();
        }//method

        /// <summary>
        /// Returns the value of a given variable name.
        /// 
        /// </summary>
        /// <param name="name">Variable name</param>
        /// <param name="defValue">Default value to be returned should variable not be found.</param>
        /// <returns>Value for the variable or the defValue if not found.</returns>
        public virtual string GetVariable(string name, string defValue)
        {
            System.String rv = defValue;

            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(name);
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotEmpty(name);

            // The cache is filled on the first lookup, so the directory entries exist before the
            // key check below.
            InitialiseCache();

            // Lookups use the upper-cased name, so only entries stored under an upper-case key are
            // found here.
            if (_variables.ContainsKey(name.ToUpper()))
            {
                // The "as" cast yields null when the stored value is not a string, and in that
                // case null is returned instead of the default.
                rv = _variables[name.ToUpper()] as string;
            }

            return rv;
        }//method

        #region GetParam overloads
        /// <summary>
        /// Returns the value of a given boolean variable name.
        /// </summary>
        /// <param name="name">Variable name</param>
        /// <param name="defValue">Default value to be returned should variable not be found.</param>
        /// <returns>Value for the variable or the defValue if not found.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetParam(string name, [MarshalAs(UnmanagedType.U1)] bool defValue)
        {
            return false;
        }//method

        /// <summary>
        /// Returns the value of a given integer variable name.
        /// 
        /// </summary>
        /// <param name="name">Variable name</param>
        /// <param name="defValue">Default value to be returned should variable not be found.</param>
        /// <returns>Value for the variable or the defValue if not found.</returns>
        public virtual int GetParam(string name, int defValue)
        {
            return -1;
        }//method

        /// <summary>
        /// Returns the value of a given floating point variable name.
        /// 
        /// </summary>
        /// <param name="name">Variable name</param>
        /// <param name="defValue">Default value to be returned should variable not be found.</param>
        /// <returns>Value for the variable or the defValue if not found.</returns>
        public virtual double GetParam(string name, double defValue)
        {
            return -1.0;
        }//method

        /// <summary>
        /// Returns the value of a given string vector variable name.
        /// 
        /// </summary>
        /// <param name="name">Variable name</param>
        /// <param name="delim">Delimiter of the values.</param>
        /// <returns>Value for the variable.</returns>
        public virtual StringCollection GetParams(string name, string delim)
        {
            System.Collections.Specialized.StringCollection rv = new System.Collections.Specialized.StringCollection();
            return rv;
        }//method
        #endregion

        #region SetParam overloads
        /// <summary>
        /// Sets the value of a string variable name.
        /// 
        /// </summary>
        /// <param name="name">Variable name</param>
        /// <param name="value">Value of the variable.</param>
        public virtual void SetParam(string name, string value)
        {
            // Hashtable.Add throws on a duplicate key, so the old entry is removed first and the
            // call overwrites. The name is stored upper-cased, matching the lookup key.
            if (_variables.ContainsKey(name.ToUpper()))
            {
                _variables.Remove(name.ToUpper());
            }
            _variables.Add(name.ToUpper(), value);
        }//method

        /// <summary>
        /// Sets the value of a boolean variable name.
        /// 
        /// </summary>
        /// <param name="name">Variable name</param>
        /// <param name="value">Value of the parameter.</param>
        public virtual void SetParam(string name, [MarshalAs(UnmanagedType.U1)] bool value)
        {
        }//method

        /// <summary>
        /// Sets the value of an integer variable name.
        /// 
        /// </summary>
        /// <param name="name">Variable name</param>
        /// <param name="value">Value of the parameter.</param>
        public virtual void SetParam(string name, int value)
        {
        }//method

        /// <summary>
        /// Sets the value of a floating point variable name.
        /// 
        /// </summary>
        /// <param name="name">Variable name</param>
        /// <param name="value">Value of the variable.</param>
        public virtual void SetParam(string name, double value)
        {
        }//method

        /// <summary>
        /// Sets the value of a string vector variable name.
        /// 
        /// </summary>
        /// <param name="name">Variable name</param>
        /// <param name="value">Value of the variable.</param>
        public virtual void SetParam(string name, StringCollection value)
        {
        }//method
        #endregion

		public string GetBaseDir()
		{
			// CodeBase is a file URI; LocalPath turns it into a normal path, and the folder of the
			// executing assembly is the start point.
			Uri uri = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase);			
			return (Path.GetDirectoryName(uri.LocalPath) + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13396)).Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7908), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13396));
		}

		#endregion

		#region Public statics
        /// <summary>
        /// Returns the singleton object.
        /// 
        /// </summary>
        /// <returns>Configuration object</returns>
        public static ApplicationConfiguration Instance()
        {
            // Created on the first call; every later call returns the same object.
            if (_instance == null)
                _instance = new ApplicationConfiguration();
            return _instance;
        }//method
        #endregion

        #region Private methods

        /// <summary>
        /// Looks for a Customization_File folder in the base folder, then in its parent, then in
        /// the grandparent, and returns an empty string if none exists. For a base of C:\A\B\C\ it
        /// tries C:\A\B\C\Customization_File\, then C:\A\B\Customization_File\, then
        /// C:\A\Customization_File\.
        /// </summary>
        string GetCustomizationDirectory()
        {
			string basePath = @"" + GetBaseDir();

			//! Following directory paths are set by default
			string dirPath = basePath + "Customization_File\\";
			
			//! Check whether any of the following directories exist in the current directory
			//! and change the input directory path accordingly
			if(!Directory.Exists(dirPath))
			{
				// The trailing backslash is cut first so that LastIndexOf finds the separator
				// before the last folder name. This relies on the base path ending in a backslash.
				basePath = basePath.Substring(0, basePath.Length - 1);
				basePath = basePath.Substring(0, basePath.LastIndexOf("\\") + 1);
				dirPath = basePath	+ "Customization_File\\";
				if (!Directory.Exists(dirPath))
				{
					basePath = basePath.Substring(0, basePath.Length - 1);
					basePath = basePath.Substring(0, basePath.LastIndexOf("\\") + 1);
					dirPath = basePath + "Customization_File\\";
					if (!Directory.Exists(dirPath))
					{
						return string.Empty;
					}
				}
			}	
			
			// Forward slashes are turned into backslashes so the returned path uses one kind of
			// separator.
			dirPath = dirPath.Replace(@"/", @"\");
		
			return (dirPath);
        }//method

        /// <summary>
        /// Initializes and caches user configuration data.
        /// </summary>
        private void InitialiseCache()
        {
            // The table is built only once per instance, so the customization folder is resolved
            // on the first lookup only.
            if (!_cacheInitialised)
            {
                // This copies the table made in the constructor, so any value set through
                // SetParam before the first lookup is kept.
                _variables = new System.Collections.Hashtable(_variables);

                _variables[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15438)] = GetCustomizationDirectory();
				_variables[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15460)] = GetBaseDir();
				_cacheInitialised = true;
            }

            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(_variables);
        }
        #endregion
    }//class
}//namespace
