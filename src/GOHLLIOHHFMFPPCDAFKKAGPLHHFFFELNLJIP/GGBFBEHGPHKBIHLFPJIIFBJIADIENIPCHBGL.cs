using System.Runtime.InteropServices;
namespace GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP
{
    /// <summary>
    /// COM view of a string list: count, indexed access, add and sort.
    /// </summary>
    [ComVisible(true)]
    public interface GGBFBEHGPHKBIHLFPJIIFBJIADIENIPCHBGL
    {
        int Count { get; }
        string this[int index] { get; set; }
        void Add(string item);
        void Sort();
    }
}
