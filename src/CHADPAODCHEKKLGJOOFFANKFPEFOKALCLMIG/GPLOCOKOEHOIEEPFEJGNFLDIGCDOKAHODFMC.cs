/*
 * Reads a line-based header file into script entries, and provides a lookup source that holds
 * nothing. Load walks the file line by line and keeps the most recent script name across lines,
 * while key, value and kind are reset for every line. Each accepted line becomes a
 * ScriptHeaderEntry appended to the inherited _entries list. _filePath is set only after the whole
 * file has been read.
 */
using System;
using System.IO;
using CALVARA;
using GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP;
using SwiRaC.ScriptHeaders;

namespace CHADPAODCHEKKLGJOOFFANKFPEFOKALCLMIG {
	public class GPLOCOKOEHOIEEPFEJGNFLDIGCDOKAHODFMC : ScriptHeaderReader {
		/// <summary>
		/// A missing file leaves _entries and _filePath unchanged, with no exception.
		/// </summary>
		public override void Load(string path) {
			Require.NotEmpty(path);
			if (File.Exists(path)) {
				StreamReader reader = File.OpenText(path);
				// section carries over from line to line, so every later key line is tagged with
				// the last script name seen.
				string section = "";
				string key = "";
				string value = "";
				string name = "";
				while (true) {
					string line = reader.ReadLine();
					if (line == null) {
						break;
					}
					
					if (line != null && line.Length > 0) {
						// While the line ends with the looked-up marker, every occurrence of it is
						// removed and the next physical line is appended, so one logical line can
						// span several. At end of file ReadLine gives null, which appends nothing.
						while (line.EndsWith(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7908))) {
							line = line.Replace(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7908), "");
							line += reader.ReadLine();
						}
						
						string header = string.Empty;
						header = ExtractScriptName(line);
						if (header != null && header.Length > 0) {
							section = header;
						}
						
						key = string.Empty;
						value = string.Empty;
						name = string.Empty;
						// Lines before the first script name are never parsed, because section is
						// still empty.
						if (section.Length > 0) {
							ParseHeaderLine(line, ref name, ref key, ref value);
						}
						
						// A value containing any of these five looked-up strings clears key, so
						// the line produces no entry.
						if (value.LastIndexOf(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(12788)) > -1) {
							value = "";
							key = "";
						}
						
						if (value.LastIndexOf(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(12822)) > -1) {
							value = "";
							key = "";
						}
						
						if (value.LastIndexOf(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(12860)) > -1) {
							value = "";
							key = "";
						}
						
						if (value.LastIndexOf(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(12904)) > -1) {
							value = "";
							key = "";
						}
						
						if (value.LastIndexOf(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(12932)) > -1) {
							value = "";
							key = "";
						}
						
						// Key, kind and section must be non-empty, but an empty value is still
						// stored.
						if (section != null && key != null && value != null && name != null && section != "" && key != "" && name != "") {
							// Inserting at Count appends, so entries keep the file's order.
							int index = _entries.Count;
							_entries.Insert(index, new ScriptHeaderEntry());
							_entries[index].SetScript(section);
							_entries[index].SetKey(key);
							_entries[index].SetValue(value);
							_entries[index].SetKind(name);
						}
						
					}
					
					key = "";
					value = "";
					name = "";
				}
				
				reader.Close();
				_filePath = path;
			}
			
		}
		
		public GPLOCOKOEHOIEEPFEJGNFLDIGCDOKAHODFMC() {
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		}
		
	}
	
	/// <summary>
	/// Ignores its source argument and always reports zero counts and empty text.
	/// </summary>
	public class EmptyLookupSource : LookupSource {
		
        public EmptyLookupSource(string source) : base() {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
        public override int GetCount(string text) {
            return 0;
        }
        public override string GetText(string text, int index) {
            return string.Empty;
        }
        public override string GetText(string text) {
            return string.Empty;
        }
        public override int GetTotalCount() {
            return 0;
        }
	}
}
