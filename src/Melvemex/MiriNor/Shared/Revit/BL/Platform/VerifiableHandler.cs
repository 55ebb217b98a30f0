using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace Melvemex.MiriNor.Shared.Revit.BL.Platform
{
    public static class VerifiableHandler
    {
        /// <summary>
        /// Writes a text parameter of the element, found by name, inside TransactionHelper.Do; an
        /// element without it is left as it is.
        /// </summary>
        public static void SetParameter(Element element, string parameterName, string value, NewTransaction transaction)
        {
            TransactionHelper.Do(element.Document, transaction, () => element.LookupParameter(parameterName)?.Set(value));
        }

        /// <summary>
        /// A verifiable form is shown; one that is not is hidden.
        /// </summary>
        public static void SetVerifiable(GenericForm form, bool verifiable, NewTransaction transaction)
        {
            TransactionHelper.Do(form.Document, transaction, () => form.Visible = verifiable);
        }
    }
}
