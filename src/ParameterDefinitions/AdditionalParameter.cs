using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace ParameterDefinitions
{
    /// <summary>
    /// The family parameters the add-in creates by name, not as shared parameters.
    /// </summary>
    public static class AdditionalParameter
    {
        public static readonly ParameterIdentification ExtraText1 = new ParameterIdentification(nameof(ExtraText1));
        public static readonly ParameterIdentification ExtraText2 = new ParameterIdentification(nameof(ExtraText2));
        public static readonly ParameterIdentification AnnotationLength1 = new ParameterIdentification(nameof(AnnotationLength1));
        public static readonly ParameterIdentification AnnotationLength2 = new ParameterIdentification(nameof(AnnotationLength2));
        public static readonly ParameterIdentification LoadClassification = new ParameterIdentification(nameof(LoadClassification));
    }
}
