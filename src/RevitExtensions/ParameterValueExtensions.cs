/*
 * Renders a Revit ParameterValue as text by testing its runtime subtype in turn.
 */
using Autodesk.Revit.DB;

namespace RevitExtensions
{
  public static class ParameterValueExtensions
  {
    public static string ToDisplayString(this ParameterValue parameterValue)
    {
      string str = string.Empty;
      if (parameterValue is DoubleParameterValue)
        str = ((DoubleParameterValue) (parameterValue as DoubleParameterValue)).Value.ToString();
      else if (parameterValue is ElementIdParameterValue)
        str = EncryptedStrings.Get(181946) + ((ElementIdParameterValue) (parameterValue as ElementIdParameterValue)).Value.IntegerValue.ToString();
      else if (parameterValue is IntegerParameterValue)
        str = ((IntegerParameterValue) (parameterValue as IntegerParameterValue)).Value.ToString();
      else if (parameterValue is NullParameterValue)
        str = EncryptedStrings.Get(24322);
      else if (parameterValue is StringParameterValue)
        str = ((StringParameterValue) (parameterValue as StringParameterValue)).Value;
      // Any subtype not tested above returns the empty string.
      return str;
    }
  }
}
