/*
 * Loads parameter definitions by reflection from the public static fields of one exported type in
 * a configurable assembly, and writes them out as text lines. A lazily created singleton holds the
 * assembly, an optional name translator and three caches: a list of definitions plus lookups by
 * ParameterID and by Guid. The caches are built on first use and never rebuilt, so
 * SharedParameterListAssembly must be set before the first lookup. Export builds five fixed header
 * lines, then one line per distinct group with its index, then one line per parameter that refers
 * back to that group index.
 */
using System.Linq;
using System.Reflection;
using Strings = StringEncryption.EncryptedStrings;
using SharedParameter = Parameters.SharedParameterDefinition;

namespace SharedParameterSystem
{
    public class SharedParameterManager
    {
        private SharedParameterManager()
        {
        }

        /// <summary>
        /// Declared volatile so that the unlocked read in Instance sees a fully constructed object
        /// from another thread.
        /// </summary>
        private static volatile SharedParameterManager instance;
        private static readonly object instanceLock = new();

        public static SharedParameterManager Instance
        {
            get
            {
                // This fast path skips the lock once the instance exists. The lock together with
                // ??= makes sure racing threads create only one instance.
                if (instance != null)
                    return instance;

                lock (instanceLock)
                {
                    instance ??= new SharedParameterManager();
                }

                return instance;
            }
        }

        /// <summary>
        /// Receives the first argument given to GetFileLines and the group or parameter name to
        /// translate. When it is null, names are written unchanged.
        /// </summary>
        public System.Func<string, string, string>? RuntimeTranslator { get; set; }

        public System.Reflection.Assembly? SharedParameterListAssembly { get; set; }

        /// <summary>
        /// Returns an empty array when no assembly is set or no exported type has the matching
        /// Name. Only public static fields are read, so instance members are ignored.
        /// </summary>
        private System.Collections.Generic.IEnumerable<System.Reflection.FieldInfo> GetSharedParameterFields()
        {
            if (this.SharedParameterListAssembly == null)
            {
                return new System.Reflection.FieldInfo[0];
            }
            System.Type type = this.SharedParameterListAssembly.GetExportedTypes().FirstOrDefault((System.Type x) => x.Name.Equals(Strings.Get(261472)));
            if (type != null)
            {
                return type.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
            }
            return new System.Reflection.FieldInfo[0];
        }
        private System.Collections.Generic.List<SharedParameter> lstSharedParameters;
        private System.Collections.Generic.List<SharedParameter> LstSharedParameters
        {
            get
            {
                // GetValue(null) reads static field values. OfType drops nulls and values of any
                // other type. The result is cached on first access.
                return this.lstSharedParameters ??= this.GetSharedParameterFields().Select(item => item.GetValue(null)).OfType<SharedParameter>().ToList();
            }
        }
        private System.Collections.Generic.Dictionary<string, SharedParameter> dictionaryById;
        private System.Collections.Generic.Dictionary<string, SharedParameter> DictionaryById
        {
            get
            {
                if (dictionaryById == null)
                {
                    dictionaryById = new();
                    // Dictionary.Add throws on a duplicate or null ParameterID, so IDs must be
                    // unique across all the fields.
                    this.LstSharedParameters.ForEach(a => dictionaryById.Add(a.ParameterID, a));
                }
                return dictionaryById;
            }
        }
        private System.Collections.Generic.Dictionary<System.Guid, SharedParameter> dictionaryByGuid;
        private System.Collections.Generic.Dictionary<System.Guid, SharedParameter> DictionaryByGuid
        {
            get
            {
                if (dictionaryByGuid == null)
                {
                    dictionaryByGuid = new();
                    // As in DictionaryById, a duplicate Guid makes Add throw.
                    this.LstSharedParameters.ForEach(a => dictionaryByGuid.Add(a.Guid, a));
                }
                return dictionaryByGuid;
            }
        }

        /// <summary>
        /// Returns Guid.Empty when no definition has this ParameterID.
        /// </summary>
        public System.Guid GetGuid(string a)
        {
            SharedParameter? sharedParameter = this.GetSharedParameter(a);
            if (null != sharedParameter)
            {
                return sharedParameter.Guid;
            }
            return System.Guid.Empty;
        }

        public SharedParameter? GetSharedParameter(string a)
        {
            // On a miss, TryGetValue leaves b null, and that null is returned. A null key throws.
            DictionaryById.TryGetValue(a, out SharedParameter? b);
            return b;
        }

        public SharedParameter? GetSharedParameter(System.Guid a)
        {
            DictionaryByGuid.TryGetValue(a, out SharedParameter? b);
            return b;
        }
        #region Export

        /// <summary>
        /// Writes seven files into folder. Each call passes a fixed first argument, which reaches
        /// RuntimeTranslator, and a fixed file name.
        /// </summary>
        public void ExportSharedParameterFiles(string folder)
        {
            this.ExportSharedParameterFile(Strings.Get(396), System.IO.Path.Combine(folder, Strings.Get(254020)));
            this.ExportSharedParameterFile(Strings.Get(254074), System.IO.Path.Combine(folder, Strings.Get(254088)));
            this.ExportSharedParameterFile(Strings.Get(364), System.IO.Path.Combine(folder, Strings.Get(254142)));
            this.ExportSharedParameterFile(Strings.Get(220414), System.IO.Path.Combine(folder, Strings.Get(254196)));
            this.ExportSharedParameterFile(Strings.Get(254250), System.IO.Path.Combine(folder, Strings.Get(254264)));
            this.ExportSharedParameterFile(Strings.Get(254318), System.IO.Path.Combine(folder, Strings.Get(254332)));
            this.ExportSharedParameterFile(Strings.Get(434), System.IO.Path.Combine(folder, Strings.Get(254386)));
        }

        /// <summary>
        /// Writes with Encoding.Unicode (UTF-16). Any failure is caught and not rethrown. The
        /// exception message goes to a second file whose path has a string inserted four characters
        /// before its end. If that path is shorter than four characters, or that write also fails,
        /// the error is silently dropped.
        /// </summary>
        public void ExportSharedParameterFile(string fileContents, string filePath)
        {
            try
            {
                System.IO.File.WriteAllLines(filePath, this.GetFileLines(fileContents), System.Text.Encoding.Unicode);
            }
            catch (System.Exception e)
            {
                try
                {
                    System.IO.File.WriteAllText(filePath.Insert(filePath.Length - 4, Strings.Get(254440)), e.Message);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Matches on the untranslated Name. The same applies to DataType, Group and Guid in the
        /// overloads below.
        /// </summary>
        public System.Collections.Generic.List<string> GetFileLinesByNames(string a, string[] b)
        {
            return this.GetFileLines(a, sharedParameter => b.Contains(sharedParameter.Name));
        }

        public System.Collections.Generic.List<string> GetFileLinesByDataTypes(string a, string[] b)
        {
            return this.GetFileLines(a, sharedParameter => b.Contains(sharedParameter.DataType));
        }

        public System.Collections.Generic.List<string> GetFileLinesByGroups(string a, string[] b)
        {
            return this.GetFileLines(a, sharedParameter => b.Contains(sharedParameter.Group));
        }

        public System.Collections.Generic.List<string> GetFileLinesByGuids(string a, System.Guid[] b)
        {
            return this.GetFileLines(a, sharedParameter => b.Contains(sharedParameter.Guid));
        }

        public System.Collections.Generic.List<string> GetFileLines(string a, System.Collections.Generic.List<SharedParameter> b)
        {
            return this.GetFileLines(a, b, (SharedParameter sharedParameter) => true);
        }

        /// <summary>
        /// Re-reads the field values on every call instead of using the cached list. It therefore
        /// reflects the current assembly and current field values.
        /// </summary>
        public System.Collections.Generic.List<string> GetFileLines(string a, System.Func<SharedParameter, bool> b)
        {
            System.Collections.Generic.List<SharedParameter> list = new();
            foreach (System.Reflection.FieldInfo fieldInfo in new System.Collections.Generic.List<System.Reflection.FieldInfo>(this.GetSharedParameterFields()))
            {
                object value = fieldInfo.GetValue(null);
                if (value is SharedParameter)
                {
                    list.Add(value as SharedParameter);
                }
            }
            return this.GetFileLines(a, list, b);
        }

        /// <summary>
        /// The group index is assigned in first-seen order. For example, groups A, B, A give A→0
        /// and B→1, and the third parameter line refers to 0. Group identity uses the untranslated
        /// Group, so two groups that translate to the same text still get separate indexes.
        /// </summary>
        public System.Collections.Generic.List<string> GetFileLines(string a, System.Collections.Generic.List<SharedParameter> b, System.Func<SharedParameter, bool> c)
        {
            System.Collections.Generic.List<string> list = new string[] {
                Strings.Get(254462),
                Strings.Get(254546),
                Strings.Get(254690),
                Strings.Get(254884),
                Strings.Get(254936)
            }.ToList();
            System.Collections.Generic.List<string> list2 = new();
            list2.Add(Strings.Get(254956));
            System.Collections.Generic.List<string> list3 = new();
            list3.Add(Strings.Get(254988));
            System.Collections.Generic.List<string> list4 = new();
            foreach (SharedParameter sharedParameter in b)
            {
                if (c(sharedParameter))
                {
                    int num;
                    // This is computed for every parameter but only used when the group is new.
                    string arg = this.Translate(a, sharedParameter.Group);
                    if (!list4.Contains(sharedParameter.Group))
                    {
                        // The count taken before Add equals the new group's zero-based index.
                        num = list4.Count();
                        list4.Add(sharedParameter.Group);
                        list2.Add(Strings.Get(255126) + num.ToString() + Strings.Get(255142) + arg);
                    }
                    else
                    {
                        num = list4.IndexOf(sharedParameter.Group);
                    }
                    // Fields are joined with the same separator string. A DataCategory of -1 is
                    // written as an empty field. A nonzero Visible or UserModifiable is written as
                    // "True", and zero as "False".
                    list3.Add(Strings.Get(255148) + sharedParameter.Guid.ToString() + Strings.Get(255142) + this.Translate(a, sharedParameter.Name) + Strings.Get(255142) + sharedParameter.DataType + Strings.Get(255142) + (sharedParameter.DataCategory != -1 ? sharedParameter.DataCategory.ToString() : string.Empty) + Strings.Get(255142) + num.ToString() + Strings.Get(255142) + (sharedParameter.Visible != 0 ? bool.TrueString : bool.FalseString) + Strings.Get(255142) + (sharedParameter.UserModifiable != 0 ? bool.TrueString : bool.FalseString));
                }
            }
            // Output order is header lines, then the group block, then the parameter block. Each
            // block starts with its fixed line even when no parameter passes the filter.
            return
            [
                .. list,
                .. list2,
                .. list3
            ];
        }

        public System.Collections.Generic.List<string> GetFileLines(string a)
        {
            return this.GetFileLines(a, (SharedParameter sharedParameter) => true);
        }

        /// <summary>
        /// Returns b unchanged when no translator is set.
        /// </summary>
        private string Translate(string a, string b)
        {
            if (RuntimeTranslator != null)
            {
                return RuntimeTranslator(a, b);
            }
            return b;
        }
        #endregion
    }
}
