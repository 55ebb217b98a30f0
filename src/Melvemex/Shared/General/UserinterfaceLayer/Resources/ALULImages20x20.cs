using System.Drawing;

namespace Melvemex.Shared.General.UserinterfaceLayer.Resources
{
    /// <summary>
    /// 20x20 images of the user interface layer; the images are blank placeholders.
    /// </summary>
    public static class ALULImages20x20
    {
        public static Bitmap Cross_PC => new Bitmap(20, 20);
        public static Bitmap Cross_SB => new Bitmap(20, 20);
        public static Bitmap Search_PC => new Bitmap(20, 20);
        public static Bitmap Search_PC_dark_green => new Bitmap(20, 20);
        public static Bitmap Search_SB => new Bitmap(20, 20);
    }
}
