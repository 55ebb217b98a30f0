namespace Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem
{
    /// <summary>
    /// The add-in's shared parameters, one public static field each (SharedParameterManager reads
    /// them by reflection).
    /// </summary>
    public static class SharedParameterList
    {
        public static readonly SharedParameter ARTICLECODE = new SharedParameter(nameof(ARTICLECODE));
        public static readonly SharedParameter LIGHTFIXTURECODE = new SharedParameter(nameof(LIGHTFIXTURECODE));
    }
}
