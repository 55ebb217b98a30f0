using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    public static class ColorExtensions
    {
        /// <summary>
        /// A colour as an integer parameter stores it: red in the lowest byte, then green, then blue.
        /// </summary>
        public static int AsInt(this Color color) => color.Red | color.Green << 8 | color.Blue << 16;

        /// <summary>
        /// The Revit colour of a System.Drawing colour; alpha is dropped.
        /// </summary>
        public static Color FromSystemColor(System.Drawing.Color color) => new Color(color.R, color.G, color.B);
    }
}
