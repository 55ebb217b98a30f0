using System;

namespace DorriZoRev.ReplaceRef {
    /// <summary>
    /// Per-user registry writer; each setter takes hex text in registry-export style and decodes it
    /// before writing.
    /// </summary>
    public class Resource {
        /// <summary>
        /// Runs once per AppDomain, before the first use of the type.
        /// </summary>
        static Resource() {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
        public Resource() {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.
                ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            _initialized = false;
        }

        public virtual string GetResourceString(string key, string value) {
            return string.Empty;
        }

        /// <summary>
        /// Lazily creates one shared instance; there is no locking, so two threads calling this at
        /// the same time can each create one.
        /// </summary>
        public static Resource Instance() {
            if (_instance ==
                null) {
                _instance = new Resource();
            }
            return _instance; //return created instance
        }
        public virtual void SetDWordValue(string key, string subkey,
            String value) {
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotEmpty(key);
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotEmpty(subkey);
            // An empty value writes nothing, so an existing value is left as it is.
            if (value != "") {
                Microsoft.Win32.RegistryKey RegKey = null;

                // RegKey is only set when key contains this marker; every setter repeats the same
                // rule.
                if (key.Contains(
                    CALVARA.
                    IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                    IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7822))) {
                    RegKey = Microsoft.Win32.Registry.CurrentUser;
                }
                string Key1 =
                    key.Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                        IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7860), "");
                GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                    Require.
                    NotNull(RegKey);
                Microsoft.Win32.RegistryKey SubKey_CTX = RegKey.CreateSubKey(Key1);
                // HexNumber parsing reads the text as a two's-complement 32-bit value: "ff" gives
                // 255 and "80000000" gives -2147483648. More than eight hex digits overflows and
                // throws.
                int hexstring =
                    int.Parse(value, System.Globalization.NumberStyles.HexNumber);
                GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                    Require.
                    NotNull(SubKey_CTX);
                SubKey_CTX.SetValue(subkey, hexstring,
                    Microsoft.Win32.RegistryValueKind.DWord);
            }
        }
        public virtual void SetBinaryValue(string key, string subkey, string value)
        {
            // Strips a separator from the hex text before decoding; HexToBytes strips it again, so
            // this is repeated work.
            value =
                value.Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                    IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7402),
                    "");
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotEmpty(key);
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotEmpty(subkey);
            Microsoft.Win32.RegistryKey RegKey = null;
            if (key.Contains(
                CALVARA.
                IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7822))) {
                RegKey = Microsoft.Win32.Registry.CurrentUser;
            }
            string Key1 =
                key.Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                    IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7860), "");
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotNull(RegKey);
            Microsoft.Win32.RegistryKey SubKey_CTX = RegKey.CreateSubKey(Key1);
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotNull(SubKey_CTX);
            // Each pair of hex digits becomes one byte in input order; for example "0a1b" gives
            // {0x0A, 0x1B}.
            byte[] Value = HexToBytes(value);
            SubKey_CTX.SetValue(subkey, Value, Microsoft.Win32.RegistryValueKind.Binary);
        }
        public virtual void SetExpandStringValue(string key, string subkey, string value)
        {
            value =
                value.Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                    IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7402),
                    "");
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotEmpty(key);
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotEmpty(subkey);
            Microsoft.Win32.RegistryKey RegKey = null;
            if (key.Contains(
                CALVARA.
                IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7822))) {
                RegKey = Microsoft.Win32.Registry.CurrentUser;
            }
            string Key1 =
                key.Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                    IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7860), "");
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotNull(RegKey);
            Microsoft.Win32.RegistryKey SubKey_CTX = RegKey.CreateSubKey(Key1);
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotNull(SubKey_CTX);
            byte[] Value = HexToBytes(value);
            // The decoded bytes are read as UTF-16 little-endian, two bytes per character. A
            // trailing 00 00 pair in the input stays in the string as a '\0' character.
            string ValueUnicode = System.Text.Encoding.Unicode.GetString(Value);
            SubKey_CTX.SetValue(subkey, ValueUnicode, Microsoft.Win32.RegistryValueKind.ExpandString);
        }
        public virtual void SetMultiStringValue(string key, string subkey, string value)
        {
            value =
                value.Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                    IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7402),
                    "");
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotEmpty(key);
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotEmpty(subkey);
            Microsoft.Win32.RegistryKey RegKey = null;
            if (key.Contains(
                CALVARA.
                IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7822))) {
                RegKey = Microsoft.Win32.Registry.CurrentUser;
            }
            string Key1 =
                key.Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                    IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7860), "");
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotNull(RegKey);
            Microsoft.Win32.RegistryKey SubKey_CTX = RegKey.CreateSubKey(Key1);
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotNull(SubKey_CTX);
            // The input is a series of UTF-16 strings, each ending in a 00 00 pair, in the style
            // of REG_MULTI_SZ data.
            byte[] Value = HexToBytes(value);
            String[] valueUnicode = null;
            int k = 0;
            int initByte = 0;
            // The index steps by two so that a terminator is only matched on a character boundary;
            // a 00 byte inside a character is not taken as an end.
            for (int i = 0; i < Value.Length; i = i + 2) {
                if ((Value[i] == 0) && (Value[i + 1] == 0)) {
                    // endByte is the last byte of the current string; for example 61 00 00 00
                    // gives endByte 1 at i = 2.
                    int endByte = i - 1;
                    // A segment shorter than two bytes, such as the final double terminator, adds
                    // no entry.
                    if (endByte >= initByte + 1) {
                        // A segment whose first character is NUL is skipped and initByte does not
                        // move, so later strings are measured from that same start.
                        if ((Value[initByte] != 0) || (Value[initByte + 1] != 0)) {
                            k = k + 1;
                            // The array grows by one entry per string found, so the order matches
                            // the input.
                            System.Array.Resize(ref valueUnicode, k);
                            byte[] tempByteArray = new byte[0];
                            System.Array.Resize(ref tempByteArray, endByte - initByte + 1);
                            System.Array.Copy(Value, initByte, tempByteArray, 0, endByte - initByte + 1);
                            valueUnicode[k - 1] = System.Text.Encoding.Unicode.GetString(tempByteArray);
                            // Skips the two terminator bytes; for the example above, the next
                            // string starts at byte 4.
                            initByte = endByte + 3;
                        }
                    }
                }
            }
            SubKey_CTX.SetValue(subkey, valueUnicode, Microsoft.Win32.RegistryValueKind.MultiString);
        }
        public virtual void SetQWordValue(string key, string subkey, string value)
        {
            value =
                value.Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                    IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7402),
                    "");
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotEmpty(key);
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotEmpty(subkey);
            Microsoft.Win32.RegistryKey RegKey = null;
            if (key.Contains(
                CALVARA.
                IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7822))) {
                RegKey = Microsoft.Win32.Registry.CurrentUser;
            }
            string Key1 =
                key.Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                    IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7860), "");
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotNull(RegKey);
            Microsoft.Win32.RegistryKey SubKey_CTX = RegKey.CreateSubKey(Key1);
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotNull(SubKey_CTX);
            byte[] Value = HexToBytes(value);
            // Pads with zeros or truncates to exactly eight bytes, as ToInt64 needs. For example
            // "01,00" gives 1, and bytes past the eighth are dropped.
            System.Array.Resize(ref Value, 8);
            // BitConverter reads the bytes in machine order, little-endian on Windows, which
            // matches the byte order of registry export text.
            long qword = System.BitConverter.ToInt64(Value, 0);
            SubKey_CTX.SetValue(subkey, qword, Microsoft.Win32.RegistryValueKind.QWord);
        }
        public virtual void SetStringValue(string key, string subkey, string value)
        {
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotEmpty(key);
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotEmpty(subkey);
            Microsoft.Win32.RegistryKey RegKey = null;
            if (key.Contains(
                CALVARA.
                IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7822))) {
                RegKey = Microsoft.Win32.Registry.CurrentUser;
            }
            string Key1 =
                key.Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                    IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7860), "");
            // Swaps one marker in the text for another before it is stored; the value is written
            // as plain text, not hex.
            value =
                value.Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                    IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7900),
                    CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                        IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7908));
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotNull(RegKey);
            Microsoft.Win32.RegistryKey SubKey_CTX = RegKey.CreateSubKey(Key1);
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.
                Require.
                NotNull(SubKey_CTX);
            SubKey_CTX.SetValue(subkey, value, Microsoft.Win32.RegistryValueKind.String);
        }
        /// <summary>
        /// Expects an even number of hex digits once separators are removed. An odd length leaves a
        /// last single digit for Substring, which then throws.
        /// </summary>
        private byte[] HexToBytes(string value) {
            byte[] bytes = null;
            value =
                value.Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                    IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7402),
                    "");
            // One byte per two hex digits, so "0a1b2c" gives three bytes. Empty input gives an
            // empty array, not null.
            System.Array.Resize(ref bytes, value.Length / 2);
            for (int i = 0; i < value.Length; i = i + 2) {
                // GetBytes of the parsed int is little-endian on Windows, so element 0 is the low
                // byte, which is the whole value for two hex digits.
                byte CurrentByte =
                    System.BitConverter.GetBytes(int.Parse(value.Substring(i, 2),
                        System.Globalization.NumberStyles.HexNumber))[0];
                bytes[i / 2] = CurrentByte;
            }
            return bytes;
        }
        #pragma warning disable 169
        private bool _initialized;
        private static Resource _instance;
        #pragma warning restore 169
        /// <summary>
        /// Only sets the flag once; nothing in this class calls it.
        /// </summary>
        private void Initialize() {
            if (!_initialized) {
                _initialized = true;
            }
        }
    }
}
