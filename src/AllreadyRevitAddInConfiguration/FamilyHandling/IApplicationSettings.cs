using Autodesk.Revit.DB;

namespace AllreadyRevitAddInConfiguration.FamilyHandling
{
    /// <summary>
    /// Whether loaded families must be converted for StabiCAD, and the conversion itself.
    /// </summary>
    public interface IApplicationSettings
    {
        bool NeedStabiCADConversion { get; }

        void ConvertToScadEL(ref FamilySymbol familySymbol);
    }
}
