namespace Melvemex.Shared.StabiCAD.TransferLayer.SettingSystem
{
    /// <summary>
    /// The module category a setting is filed under; stored as a byte.
    /// </summary>
    public enum EModuleCategoryPath : byte
    {
        YY_Üst_Kategori_1_Yedek_1 = 1,
        XX_Üst_Kategori_1_Yedek_2 = 2
    }

    public static class EModuleCategoryPathExtensions
    {
        public static byte ToEnumeratedByte(this EModuleCategoryPath path) => (byte)path;
    }
}
