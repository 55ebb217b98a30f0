namespace ParameterDefinitions
{
    /// <summary>
    /// Names under which Revit's own parameters are known to the dictionaries.
    /// </summary>
    public static class RevitParameter
    {
        public const string DESCRIPTION = nameof(DESCRIPTION);
        public const string FAMILY_TYPE_NAME_PARAM_NAME = nameof(FAMILY_TYPE_NAME_PARAM_NAME);
    }
}
