using Autodesk.Revit.DB;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// What editing a family gives back: the family loaded back into the project (null when
    /// nothing changed) and the generator's result.
    /// </summary>
    public class FamilyEditResult<T>
    {
        public Family Family { get; }

        public T Result { get; }

        public FamilyEditResult(Family family, T result)
        {
            Family = family;
            Result = result;
        }
    }
}
