namespace Melvemex.MiriNor.EL.Revit.BL.General
{
    // <summary>Namen fester Parameter der Elektrosymbole; der Name ist der des Eintrags, wie in SharedParameterList.</summary>
    public enum ELConstant
    {
        Description
    }

    public static class ELConstantExtensions
    {
        public static string Get(this ELConstant constant) => constant.ToString();
    }
}
