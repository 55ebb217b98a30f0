namespace Melvemex.MiriNor.EL.Revit.BL.General
{
    // <summary>Gibt an, ob Rahmen, Montagedosen und Blinddeckel bei der Auswahl einbezogen werden.</summary>
    public enum IncludeFrameMountingBoxOrBlindPlate
    {
        No,
        Yes
    }
}
