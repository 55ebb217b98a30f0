namespace Brimeto.MEP.Adwienus.ApplicationLayer.Common
{
    /// <summary>
    /// Hidden-string lookup: hands on to CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP (the id as decimal text).
    /// </summary>
    public class EncodedStrings
    {
        public static readonly EncodedStrings Instance = new EncodedStrings();

        public string Decode(int id)
        {
            return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
        }
    }
}

// The 2019 and 2020 adapters import this namespace; the Adapted types they use live in
// Brimeto.MEP.Revit.APIPlatform, which they reach from their own namespace.
namespace Brimeto.MEP.Adwienus.ApplicationLayer.Adapters { }
