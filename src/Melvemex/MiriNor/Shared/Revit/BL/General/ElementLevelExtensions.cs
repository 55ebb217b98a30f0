using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    public static class ElementLevelExtensions
    {
        /// <summary>
        /// The level the element's LevelId names; null when it names no level.
        /// </summary>
        public static Level GetLevel(this Element element)
        {
            return element.Document.GetElement(element.LevelId) as Level;
        }
    }
}
