using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Revit
{
    /// <summary>
    /// Places text notes in a view with the note type that carries their size and style.
    /// </summary>
    public static class TextNoteHelper
    {
        public static TextNote Create(Document document, View view, XYZ position, XYZ baseDirection, XYZ upDirection, double width, double size, TextAlignFlags alignment, TextNoteType textNoteType, string text)
        {
            TextNote textNote = Create(document, view, position, alignment, textNoteType, text, size);
            textNote.Width = width;
            return textNote;
        }

        public static TextNote Create(Document document, View view, XYZ position, TextAlignFlags alignment, TextNoteType textNoteType, string text, double size)
        {
            return TextNote.Create(document, view.Id, position, text, textNoteType.Id);
        }
    }
}
