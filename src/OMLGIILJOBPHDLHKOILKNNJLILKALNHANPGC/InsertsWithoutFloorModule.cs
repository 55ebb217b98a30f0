using System;
using System.Linq;

namespace OMLGIILJOBPHDLHKOILKNNJLILKALNHANPGC
{
    /// <summary>
    /// The inserts that fit without a floor module, by GTIN: the add-in's setting
    /// "InsertsWithoutFloorModuleGTINs" (nothing in the tree lists them).
    /// </summary>
    public static class InsertsWithoutFloorModule
    {
        public static bool Contains(string gtin) =>
            AppSettings.Instance.GetList("InsertsWithoutFloorModuleGTINs").Contains(gtin, StringComparer.OrdinalIgnoreCase);
    }
}
