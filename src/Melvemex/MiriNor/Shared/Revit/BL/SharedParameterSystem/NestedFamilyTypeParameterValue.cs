namespace Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem
{
    /// <summary>
    /// The value of a family type's nested family type parameter; None when it has none.
    /// </summary>
    public enum NestedFamilyTypeParameterValue
    {
        None
    }
}
