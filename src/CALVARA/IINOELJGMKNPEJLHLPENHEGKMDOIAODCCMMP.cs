using System.Globalization;

namespace CALVARA
{
    /// <summary>
    /// Hidden-string lookup: the id stands for its text, given back as decimal text. Nothing is
    /// decoded. Every other hidden-string lookup name hands on to this one.
    /// </summary>
    public static class IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP
    {
        public static string IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
