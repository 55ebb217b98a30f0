/*
 * Returns an input unchanged unless it is already a key in a Hashtable of used names, and
 * otherwise builds a free variant of it. Each helper first tries the input plus the format with
 * one token removed. If that is also taken, it formats counters from 2 upward into the format
 * until a candidate is free or the counter reaches 1000. UniqueNameGenerator copies a StringList
 * into a Hashtable and hands it to the matching helper.
 */
using System.IO;
using Melvemex.Shared.General.Exceptions;
namespace RevitAddIn.Common
{
    public abstract class UniqueNameHelper
    {
        /// <summary>
        /// Keeps the extension last by putting the decoration between the bare file name and its
        /// extension. Path.GetFileNameWithoutExtension drops the directory, so a changed result has
        /// no folder part: a taken path to file b.rvt inside a folder comes back as b, the
        /// separator, the decoration and .rvt.
        /// </summary>
        public static System.String MakeUniqueFileName(System.String path, System.Collections.Hashtable usedNames, System.String fileNameFormat)
        {
            Guard.NotNull(path);
            Guard.NotEmpty(path);
            Guard.NotNull(usedNames);
            Guard.NotNull(fileNameFormat);
            Guard.NotEmpty(fileNameFormat);

            System.String result = path;
            // The replaced format is used for every numbered candidate, and onlyName is a copy
            // with one further token removed that is used only for the first, unnumbered attempt.
            fileNameFormat = fileNameFormat.Replace(EncodedStrings.Table.Get(7348), EncodedStrings.Table.Get(7356));
            System.String onlyName = fileNameFormat.Replace(EncodedStrings.Table.Get(7370), System.String.Empty);

            // Hashtable compares string keys by ordinal equality, so names that differ only in
            // case count as different.
            if (usedNames.ContainsKey(path))
            {
                System.String name = System.IO.Path.GetFileNameWithoutExtension(path);
                System.String extension = System.IO.Path.GetExtension(path);
                result = name + EncodedStrings.Table.Get(4182) + onlyName + extension;
                if (usedNames.ContainsKey(result))
                {
                    // The loop tests a candidate before it builds the next one, so its first pass
                    // rebuilds candidate 2 and the numbers then run 3, 4 and on. If the used names
                    // hold the input, the unnumbered variant and candidates 2 and 3, the result is
                    // candidate 4.
                    System.Int32 i = 2;
                    const System.Int32 ILLEGAL_SPEED = 1000;
                    result = name + EncodedStrings.Table.Get(4182) + System.String.Format(fileNameFormat, i) + extension;
                    for (; usedNames.ContainsKey(result) && i < ILLEGAL_SPEED; i++)
                    {
                        result = name + EncodedStrings.Table.Get(4182) + System.String.Format(fileNameFormat, i) + extension;
                    }
                    if (usedNames.ContainsKey(result) && i == ILLEGAL_SPEED - 1)
                        throw new EDaltavoException(1095499863);
                }
            }
            return result;
        }

        /// <summary>
        /// The decoration goes before the name, joined by its own separator, and a different token
        /// is stripped for the unnumbered attempt; the name gets no extension handling.
        /// </summary>
        public static System.String MakeUniqueName(System.String name, System.Collections.Hashtable usedNames, System.String fileNameFormat)
        {
            Guard.NotNull(name);
            Guard.NotEmpty(name);
            Guard.NotNull(usedNames);
            Guard.NotNull(fileNameFormat);
            Guard.NotEmpty(fileNameFormat);

            System.String result = name;
            fileNameFormat = fileNameFormat.Replace(EncodedStrings.Table.Get(7348), EncodedStrings.Table.Get(7356));
            System.String onlyName = fileNameFormat.Replace(EncodedStrings.Table.Get(7386), System.String.Empty);

            if (usedNames.ContainsKey(name))
            {
                result = onlyName + EncodedStrings.Table.Get(7402) + name;
                if (usedNames.ContainsKey(result))
                {
                    System.Int32 i = 2;
                    const System.Int32 ILLEGAL_SPEED = 1000;
                    result = System.String.Format(fileNameFormat, i) + EncodedStrings.Table.Get(7402) + name;
                    for (; usedNames.ContainsKey(result) && i < ILLEGAL_SPEED; i++)
                    {
                        result = System.String.Format(fileNameFormat, i) + EncodedStrings.Table.Get(7402) + name;
                    }
                    if (usedNames.ContainsKey(result) && i == ILLEGAL_SPEED - 1)
                        throw new EDaltavoException(1095499863);
                }
            }
            return result;
        }

        /// <summary>
        /// The decoration is appended to the whole path without splitting off an extension.
        /// </summary>
        public static System.String MakeUniquePath(System.String path, System.Collections.Hashtable usedNames, System.String fileNameFormat)
        {
            Guard.NotNull(path);
            Guard.NotEmpty(path);
            Guard.NotNull(usedNames);
            Guard.NotNull(fileNameFormat);
            Guard.NotEmpty(fileNameFormat);
            
            System.String result = path;
            fileNameFormat = fileNameFormat.Replace(EncodedStrings.Table.Get(7348), EncodedStrings.Table.Get(7356));
            System.String onlyName = fileNameFormat.Replace(EncodedStrings.Table.Get(7370), System.String.Empty);

            if (usedNames.ContainsKey(path))
            {
                result = path + EncodedStrings.Table.Get(4182) + onlyName;
                if (usedNames.ContainsKey(result))
                {
                    System.Int32 i = 2;
                    const System.Int32 ILLEGAL_SPEED = 1000;
                    result = path + EncodedStrings.Table.Get(4182) + System.String.Format(fileNameFormat, i);
                    for (; usedNames.ContainsKey(result) && i < ILLEGAL_SPEED; i++)
                    {
                        result = path + EncodedStrings.Table.Get(4182) + System.String.Format(fileNameFormat, i);
                    }
                    if (usedNames.ContainsKey(result) && i == ILLEGAL_SPEED - 1)
                        throw new EDaltavoException(1095499863);
                }
            }

            return result;
        }

        /// <summary>
        /// Only static members are used; derived types reach this constructor, which runs the guard
        /// check first.
        /// </summary>
        protected UniqueNameHelper()
        {
            RuntimeGuard.Instance.Verify();
        }
    }

    [System.Runtime.InteropServices.Guid("72043E5E-2544-478e-94B1-344584D493BD")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class UniqueNameGenerator : IUniqueNameGenerator
    {
        public virtual System.String MakeUniqueName(System.String name, StringList usedNames, System.String fileNameFormat)
        {
            // Each entry is both key and value, and only the keys are looked up. Assigning through
            // the indexer lets duplicates collapse where Hashtable.Add would throw, but a null
            // entry throws ArgumentNullException.
            System.Collections.Hashtable hash = new System.Collections.Hashtable();

            for (System.Int32 i = 0; i < usedNames.Count; i++)
            {
                hash[usedNames[i]] = usedNames[i];
            }

            return UniqueNameHelper.MakeUniqueName(name, hash, fileNameFormat);
        }

        public virtual System.String MakeUniquePath(System.String path, StringList usedNames, System.String fileNameFormat)
        {
            System.Collections.Hashtable hash = new System.Collections.Hashtable();

            for (System.Int32 i = 0; i < usedNames.Count; i++)
            {
                hash[usedNames[i]] = usedNames[i];
            }

            return UniqueNameHelper.MakeUniquePath(path, hash, fileNameFormat);
        }

        /// <summary>
        /// Uses the same copy step, then the helper that keeps the extension last.
        /// </summary>
        public virtual System.String MakeUniqueFileName(System.String path, StringList usedNames, System.String fileNameFormat)
        {
            System.Collections.Hashtable hash = new System.Collections.Hashtable();

            for (System.Int32 i = 0; i < usedNames.Count; i++)
            {
                hash[usedNames[i]] = usedNames[i];
            }

            return UniqueNameHelper.MakeUniqueFileName(path, hash, fileNameFormat);
        }

        public UniqueNameGenerator()
        {
            RuntimeGuard.Instance.Verify();
        }
    }
}
