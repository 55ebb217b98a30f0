/*
 * Reads and writes switch data stored as parameters on a wrapped Revit family symbol: modeling
 * code, function, number and description. Private helpers resolve each parameter, by
 * shared-parameter GUID or through the keyed ElementParameters lookup. Public getters convert the
 * result to a value. Each setter resolves its parameter first, then assigns the new value inside a
 * transaction that the wrapper opens on the owning document, with no failure preprocessor.
 * HasModelingCode reports whether the modeling-code parameter exists, which GetModelingCode and
 * SetModelingCode read without a null check.
 */
using EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF;
using FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL;
using GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG;
using CALVARA;
using KIBCLJFIIEKEDNAEFMEFPBMLIBBPFLELGBBI;
using KKIHIIDBBBBGHHFLJDOGHGLAHHEEPIFFHNNC;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using System;
using static FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL.SwitchRangeSharedParameters;

namespace IBCAImp.Modelling.ModelElements.Families {
    public class SwitchFamilySymbol : SwitchPartSymbol {
        public SwitchFamilySymbol(Autodesk.Revit.DB.FamilySymbol a) : base(a) {
        }

        //METHODS

        public string GetModelingCode() {
            return GetModelingCodeParameter().AsString();
        }

        public Functions GetFunction() {
            // The stored integer is cast straight to Functions, so a value with no matching enum
            // member still passes through, for example 7 becomes (Functions)7.
            return (Functions)GetFunctionParameter().AsInteger();
        }

        //GETTERS

        public int GetNumber() {
            // A missing parameter yields 0, the same result as a stored 0.
            return GetNumberParameter()?.AsInteger() ?? 0;
        }

        public Autodesk.Revit.DB.Parameter GetParameter(NamedParameterKey a) {
            return ElementParameters.GetParameter(FamilySymbol, a);
        }

        public string GetDescription() {
            // A missing parameter yields an empty string rather than null.
            return GetDescriptionParameter()?.AsString() ?? string.Empty;
        }

        public bool HasModelingCode() {
            return GetModelingCodeParameter() != null;
        }

        //SETTERS

        public void SetModelingCode(string a) {
            // The transaction name comes from a numeric key. The parameter is resolved before the
            // transaction opens and is captured by the delegate, which sets it inside the
            // transaction.
            var transactionName = IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(235478);
            var parameter = GetModelingCodeParameter();
            MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(Document, transactionName, BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None, delegate {
                parameter.Set(a);
            });
        }

        public void SetFunction(int a) {
            var transactionName = IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(235516);
            var parameter = GetFunctionParameter();
            MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(Document, transactionName, BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None, delegate {
                parameter.Set(a);
            });
        }

        public void SetNumber(int a) {
            var transactionName = IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(235550);
            var parameter = GetNumberParameter();
            MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(Document, transactionName, BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None, delegate {
                parameter.Set(a);
            });
        }

        Autodesk.Revit.DB.Parameter GetModelingCodeParameter() {
            // Resolved by shared-parameter GUID, whereas the number parameter goes through the
            // keyed lookup.
            return FamilySymbol.get_Parameter(EGECIAKCHGEFOKBKGFKFFAKCOJOHLKMBILMM.Guid);
        }

        Autodesk.Revit.DB.Parameter GetFunctionParameter() {
            return FamilySymbol.get_Parameter(DBFICLPPEKEIDDHJNMDMKANPMJEMAIJIDKOL.Guid);
        }

        Autodesk.Revit.DB.Parameter GetNumberParameter() {
            return ElementParameters.GetParameter(FamilySymbol, SwitchTypeNumberingKeys.CBJOIMJHIBBBCOFJOPFHNCIEELBJNNKFMPBE);
        }

        Autodesk.Revit.DB.Parameter GetDescriptionParameter() {
            return FamilySymbol.get_Parameter(JFIHKOIBBDFJEGBAIFOHJHPPGHLIPNCDLALL.Guid);
        }
    }
}
