namespace Melvemex.SwitchRangeConfigurator.Shared.Constants
{
    /// <summary>
    /// Identifies a text by its key. The text itself is the add-in's setting under that key, or
    /// the key where the config has none.
    /// </summary>
    public sealed class StringId
    {
        public StringId(string key)
        {
            Key = key;
        }

        public string Key { get; }

        public string Text => AppSettings.Instance[Key] ?? Key;

        public override string ToString() => Text;
    }
}
