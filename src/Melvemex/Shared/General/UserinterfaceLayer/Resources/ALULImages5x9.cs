using System.Drawing;

namespace Melvemex.Shared.General.UserinterfaceLayer.Resources
{
    /// <summary>
    /// 5x9 images of the user interface layer; the images are blank placeholders.
    /// </summary>
    public static class ALULImages5x9
    {
        public static Bitmap Arrow_right => new Bitmap(5, 9);
    }
}
