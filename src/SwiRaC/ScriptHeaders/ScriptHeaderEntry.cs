namespace SwiRaC.ScriptHeaders
{
    /// <summary>
    /// One header line of a script file: the script it belongs to, its key, value and kind.
    /// </summary>
    public class ScriptHeaderEntry
    {
        public const string HeaderKindA = "A";
        public const string HeaderKindB = "B";
        public const string HeaderKindC = "C";
        public const string HeaderKindD = "D";
        public const string HeaderKindE = "E";
        public const string HeaderKindF = "F";

        private string _script = string.Empty;
        private string _key = string.Empty;
        private string _value = string.Empty;
        private string _kind = string.Empty;

        public void SetScript(string script) { _script = script; }
        public string GetScript() { return _script; }
        public void SetKey(string key) { _key = key; }
        public string GetKey() { return _key; }
        public void SetValue(string value) { _value = value; }
        public string GetValue() { return _value; }
        public void SetKind(string kind) { _kind = kind; }
        public string GetKind() { return _kind; }
    }
}
