/*
 * Turns a text file into a list of header entries and hands them to a metadata registry. Load
 * reads the file line by line and joins continued lines. It remembers the most recent script name
 * line and sends every later line through ParseHeaderLine, which uses SplitHeaderLine to get a
 * kind, key and value. Each complete result becomes one entry. Publish must run after Load,
 * because it walks the shared _entries list and passes each entry to the registry method for its
 * kind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;

namespace SwiRaC.ScriptHeaders
{
    public class ScriptHeaderReader
    {
        /// <summary>
        /// Entries in the order their lines appear in the file. Reset empties this list in place,
        /// so the list object stays the same for the life of the reader.
        /// </summary>
        protected List<ScriptHeaderEntry> _entries;
        protected int _counter;
        /// <summary>
        /// Set only after a file that exists has been read completely; empty after Reset or after a
        /// Load of a missing path.
        /// </summary>
        protected string _filePath;
        public ScriptHeaderReader()
        {
            ModuleContext.Current.Initialize();
            Reset();
        }
        /// <summary>
        /// Tests the line against six patterns in a fixed order and doesn't stop at the first
        /// match. If a line matches several patterns, the last one that matches sets the kind, and
        /// its split replaces the key and value. If no pattern matches, all three outputs stay
        /// empty, which Load treats as "not a header".
        /// </summary>
        public virtual void ParseHeaderLine(string line, ref string kind, ref string key, ref string value)
        {
            kind = string.Empty;
            key = string.Empty;
            value = string.Empty;
            if(line != null && line.Length > 0)
            {
                string patternA = EncodedStrings.Instance.Get(12974);
                string patternB = EncodedStrings.Instance.Get(13004);
                string patternC = EncodedStrings.Instance.Get(13038);
                string patternD = EncodedStrings.Instance.Get(13068);
                string patternE = EncodedStrings.Instance.Get(13108);
                string patternF = EncodedStrings.Instance.Get(13148);
                if(System.Text.RegularExpressions.Regex.Match(line, patternA).Success)
                {
                    kind = ScriptHeaderEntry.HeaderKindA;
                    SplitHeaderLine(line, kind, ref key, ref value);
                }
                if(System.Text.RegularExpressions.Regex.Match(line, patternB).Success)
                {
                    kind = ScriptHeaderEntry.HeaderKindB;
                    SplitHeaderLine(line, kind, ref key, ref value);
                }
                if(System.Text.RegularExpressions.Regex.Match(line, patternC).Success)
                {
                    kind = ScriptHeaderEntry.HeaderKindC;
                    SplitHeaderLine(line, kind, ref key, ref value);
                }
                if(System.Text.RegularExpressions.Regex.Match(line, patternD).Success)
                {
                    kind = ScriptHeaderEntry.HeaderKindD;
                    SplitHeaderLine(line, kind, ref key, ref value);
                }
                if(System.Text.RegularExpressions.Regex.Match(line, patternE).Success)
                {
                    kind = ScriptHeaderEntry.HeaderKindE;
                    SplitHeaderLine(line, kind, ref key, ref value);
                }
                if(System.Text.RegularExpressions.Regex.Match(line, patternF).Success)
                {
                    kind = ScriptHeaderEntry.HeaderKindF;
                    SplitHeaderLine(line, kind, ref key, ref value);
                }
            }
        }
        /// <summary>
        /// Returns the line with two marker strings removed when it matches the script name
        /// pattern, otherwise an empty string. Whatever text is left after the removal becomes the
        /// name.
        /// </summary>
        public virtual string ExtractScriptName(string line)
        {
            string result = string.Empty;
            if(line != null && line.Length > 0)
            {
                string pattern = EncodedStrings.Instance.Get(13204);
                if(System.Text.RegularExpressions.Regex.Match(line, pattern).Success)
                {
                    line = line.Replace(EncodedStrings.Instance.Get(13220), "");
                    line = line.Replace(EncodedStrings.Instance.Get(13226), "");
                    result = line;
                }
            }
            return result;
        }
        /// <summary>
        /// Any earlier results are discarded first, even when the path doesn't exist.
        /// </summary>
        public virtual void Load(string path)
        {
            CallTrace.Current.Record(path);
            Reset();
            if(System.IO.File.Exists(path))
            {
                using(StreamReader reader = System.IO.File.OpenText(path))
                {
                    string line;
                    string script = "";
                    string key = "";
                    string value = "";
                    string kind = "";
                    while(true)
                    {
                        if((line = reader.ReadLine()) == null)
                        {
                            break;
                        }
                        if(line != null && line.Length > 0)
                        {
                            // A line that ends with the continuation marker is joined to the next
                            // physical line. Replace strips the marker wherever it occurs in the
                            // line before the append. At end of file ReadLine gives null, which
                            // adds nothing when concatenated, so the loop ends once no marker is
                            // left.
                            while(line.EndsWith(EncodedStrings.Instance.Get(7908)))
                            {
                                line = line.Replace(EncodedStrings.Instance.Get(7908), "");
                                line = line + reader.ReadLine();
                            }
                            string scriptName = string.Empty;
                            scriptName = ExtractScriptName(line);
                            // A script name line changes the current script for every following
                            // line until the next such line. The name line itself is still parsed
                            // below under the new name.
                            if(scriptName != null && scriptName.Length > 0)
                            {
                                script = scriptName;
                            }
                            key = string.Empty;
                            value = string.Empty;
                            kind = string.Empty;
                            // Lines before the first script name line are never parsed, so they
                            // never produce entries.
                            if(script.Length > 0)
                            {
                                ParseHeaderLine(line, ref kind, ref key, ref value);
                            }
                            // An entry needs a script, a key and a kind; an empty value is still
                            // accepted. Lines whose split failed have an empty key and are dropped
                            // here.
                            if(script != null && key != null && value != null && kind != null && script != "" && key != "" && kind != "")
                            {
                                // Inserting at Count appends, so each entry's index is known and
                                // its setters can fill it in.
                                int index = _entries.Count;
                                _entries.Insert(index, new ScriptHeaderEntry());
                                _entries[index].SetScript(script);
                                _entries[index].SetKey(key);
                                _entries[index].SetValue(value);
                                _entries[index].SetKind(kind);
                            }
                        }
                        key = "";
                        value = "";
                        kind = "";
                    }
                }
                _filePath = path;
            }
        }
        /// <summary>
        /// Creates a new registry on each call and sends entries in list order. An entry whose kind
        /// equals none of the six constants is skipped. Calling it before Load, or after loading an
        /// empty or missing file, does nothing.
        /// </summary>
        public virtual void Publish()
        {
            if(_entries.Count > 0)
            {
                MetadataExport.MetadataRegistry registry = new MetadataExport.MetadataRegistry();
                for(int index = 0; index < _entries.Count; index++)
                {
                    if(_entries[index].GetKind() == ScriptHeaderEntry.HeaderKindA)
                    {
                        registry.AddKindA(_entries[index].GetScript(), _entries[index].GetKey(),
                        _entries[index].GetValue());
                    }
                    if(_entries[index].GetKind() == ScriptHeaderEntry.HeaderKindB)
                    {
                        registry.AddKindB(_entries[index].GetScript(), _entries[index].GetKey(), _entries[index].GetValue());
                    }
                    if(_entries[index].GetKind() == ScriptHeaderEntry.HeaderKindC)
                    {
                        registry.AddKindC(_entries[index].GetScript(), _entries[index].GetKey(), _entries[index].GetValue());
                    }
                    if(_entries[index].GetKind() == ScriptHeaderEntry.HeaderKindD)
                    {
                        registry.AddKindD(_entries[index].GetScript(), _entries[index].GetKey(), _entries[index].GetValue());
                    }
                    if(_entries[index].GetKind() == ScriptHeaderEntry.HeaderKindE)
                    {
                        registry.AddKindE(_entries[index].GetScript(), _entries[index].GetKey(), _entries[index].GetValue());
                    }
                    if(_entries[index].GetKind() == ScriptHeaderEntry.HeaderKindF)
                    {
                        registry.AddKindF(_entries[index].GetScript(), _entries[index].GetKey(),
                        _entries[index].GetValue());
                    }
                }
            }
        }
        /// <summary>
        /// Splits at the last occurrence of a separator and skips a fixed number of characters
        /// after it: 3 for kind A, 2 for every other kind. For example, with the separator at index
        /// 5 and skip 2, the key is characters 0 to 4 and the value starts at index 7. A common
        /// marker is then removed from both parts, and kind-specific markers are removed from the
        /// value only.
        /// </summary>
        protected void SplitHeaderLine(string line, string kind, ref string key, ref string value)
        {
            CallTrace.Current.Record(kind);
            string text = string.Empty;
            key = string.Empty;
            value = string.Empty;
            int separatorIndex;
            int skip;
            if(kind == ScriptHeaderEntry.HeaderKindA)
            {
                separatorIndex = line.LastIndexOf(EncodedStrings.Instance.Get(13194));
                skip = 3;
            }
            else
            {
                separatorIndex = line.LastIndexOf(EncodedStrings.Instance.Get(13232));
                skip = 2;
            }
            // If the separator is missing (-1) or starts at index 0 or 1, the key and value stay
            // empty, so Load drops the line.
            if(separatorIndex > 1)
            {
                text = line.Substring(0, separatorIndex);
                text = text.Replace(EncodedStrings.Instance.Get(13240), "");
                key = text;
                text = line.Substring(separatorIndex + skip);
                text = text.Replace(EncodedStrings.Instance.Get(13240), "");
                // Kind A gets no extra value cleanup. Kinds C to F first remove the same shared
                // string and then their own.
                if(kind == ScriptHeaderEntry.HeaderKindB)
                {
                    text = text.Replace(EncodedStrings.Instance.Get(13246), "");
                }
                else if(kind == ScriptHeaderEntry.HeaderKindC)
                {
                    text = text.Replace(EncodedStrings.Instance.Get(3844), "");
                    text = text.Replace(EncodedStrings.Instance.Get(13262), "");
                }
                else if(kind == ScriptHeaderEntry.HeaderKindD)
                {
                    text = text.Replace(EncodedStrings.Instance.Get(3844), "");
                    text = text.Replace(EncodedStrings.Instance.Get(13274), "");
                }
                else if(kind == ScriptHeaderEntry.HeaderKindE)
                {
                    text = text.Replace(EncodedStrings.Instance.Get(3844), "");
                    text = text.Replace(EncodedStrings.Instance.Get(13292), "");
                }
                else if(kind == ScriptHeaderEntry.HeaderKindF)
                {
                    text = text.Replace(EncodedStrings.Instance.Get(3844), "");
                    text = text.Replace(EncodedStrings.Instance.Get(13310), "");
                    text = text.Replace(EncodedStrings.Instance.Get(13328), "");
                }
                value = text;
            }
        }
        /// <summary>
        /// Clears the list if it already exists instead of allocating a new one. The constructor
        /// calls this to create the list, and each Load calls it to empty it.
        /// </summary>
        protected void Reset()
        {
            _filePath = "";
            if(_entries != null)
            {
                _entries.Clear();
                return;
            }
            _entries = new List<ScriptHeaderEntry>();
        }
    }
}
