using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;

namespace Melvemex.Shared.General.UserinterfaceLayer.General
{
    /// <summary>
    /// The numeric validation under the name the numeric repository editor calls.
    /// </summary>
    public class NumericEditHelper : NumericValidator
    {
        public bool ValidateText(string text, ref ENumericComponentError error)
        {
            return Validate(text, ref error);
        }
    }
}
