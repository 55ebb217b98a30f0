namespace Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem
{
    /// <summary>
    /// The integer the Nested_Family_Type parameter holds; None when it is not set.
    /// </summary>
    public enum NestedFamilyTypeParameterValue
    {
        None
    }
}
