namespace RevitAddIn.Common
{
    /// <summary>
    /// COM face of StringList.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IStringList
    {
        System.Int32 Count { get; }

        string this[System.Int32 intIndex] { get; set; }

        System.Int32 Add(string value);

        void Clear();
    }
}
