using System.Drawing;

namespace Melvemex.Shared.General.UserinterfaceLayer.Resources
{
    /// <summary>
    /// 16x16 images of the user interface layer; the images are blank placeholders.
    /// </summary>
    public static class ALULImages16x16
    {
        public static Bitmap ArrowDownMenu => new Bitmap(16, 16);
        public static Bitmap ArrowDownSmall => new Bitmap(16, 16);
        public static Bitmap ArrowUpMenu => new Bitmap(16, 16);
        public static Bitmap ArrowUpSmall => new Bitmap(16, 16);
        public static Bitmap MultipleValues => new Bitmap(16, 16);
        public static Bitmap Progress => new Bitmap(16, 16);
        public static Bitmap StatusCorrect => new Bitmap(16, 16);
        public static Bitmap StatusFailed => new Bitmap(16, 16);
        public static Bitmap StatusNone => new Bitmap(16, 16);
        public static Bitmap Warning => new Bitmap(16, 16);
    }
}
