/*
 * Reads and writes a detail curve's reference type through its IS_REFERENCE_LINE built-in
 * parameter. The parameter's integer value is cast to and from ReferenceType. Reading tolerates a
 * missing parameter, but writing requires one and goes through a transaction.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace RevitExtensions
{
    public static class DBDetailCurveExtensions
    {
        public static Parameter GetReferenceTypeParameter(this DetailCurve detailCurve)
        {
            return detailCurve.get_Parameter(BuiltInParameter.IS_REFERENCE_LINE);
        }

        public static bool ReferenceTypeParameterExists(this DetailCurve detailCurve)
        {
            return detailCurve.GetReferenceTypeParameter() != null;
        }

        public static ReferenceType GetReferenceType(this DetailCurve detailCurve)
        {
            var refType = ReferenceType.REFERENCE_TYPE_NONE;

            var param = detailCurve.GetReferenceTypeParameter();

            if (param != null)
            {
                // The parameter stores the enum as an integer, so the cast assumes its values line
                // up with ReferenceType.
                refType = (ReferenceType)param.AsInteger();
            }

            return refType;
        }

        public static void SetReferenceType(this DetailCurve detailCurve, ReferenceType refType, NewTransaction newTransaction)
        {
            var referenceTypeParameter = detailCurve.GetReferenceTypeParameter();
            // Unlike GetReferenceType, which falls back to REFERENCE_TYPE_NONE, setting fails the
            // contract check when the curve has no such parameter.
            Contract.NotNull(referenceTypeParameter, nameof(referenceTypeParameter));

            detailCurve.Document.Do(newTransaction, () => { referenceTypeParameter.Set((int)refType); });
        }
    }
}
