namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Parameter groups, numbered like the host enum; AdaptedBuiltInParameterGroupConverter maps them.
    /// </summary>
    public enum AdaptedBuiltInParameterGroup
    {
        INVALID = -1,
        PG_GENERAL = -5000100,
        PG_GEOMETRY = -5000101,
        PG_CONSTRAINTS = -5000102,
        PG_ELECTRICAL = -5000103,
        PG_TEXT = -5000104,
        PG_VISIBILITY = -5000105,
        PG_ROOF_SLAB_ARCHANGLE_CONST = -5000106
    }
}
