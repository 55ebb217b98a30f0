namespace Melvemex.EL.InterfaceLayer
{
    /// <summary>
    /// A branch of a settings tree as COM clients see it: typed values by key, named child
    /// branches, and a walk over children and values.
    /// </summary>
    public interface ICOMPropertyBranch
    {
        void AddBranch(string path, out ICOMPropertyBranch outResult);

        void FindBranch(string path, out ICOMPropertyBranch outResult);

        void RemoveChildBranch(ICOMPropertyBranch value);

        void GetName(out string outResult);

        void GetAsString(string key, string defaultValue, out string outResult);

        void GetAsInt(string key, int defaultValue, out int outResult);

        void GetAsDouble(string key, double defaultValue, out double outResult);

        void GetAsBoolean(string key, bool defaultValue, out bool outResult);

        void AddKeyValueString(string key, string value);

        void AddKeyValueInt(string key, int value);

        void AddKeyValueDouble(string key, double value);

        void AddKeyValueBoolean(string key, bool value);

        void HasKey(string key, out bool outResult);

        void IsInt(string key, out bool outResult);

        void IsDouble(string key, out bool outResult);

        void IteratorFirst(out ICOMPropertyBranch outChild);

        void IteratorNext(out ICOMPropertyBranch outChild);

        void Clear();
    }
}
