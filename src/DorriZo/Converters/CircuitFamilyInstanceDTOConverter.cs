/*
 * Turns a Revit element into a transfer DTO only when it is a family instance whose symbol's app
 * id matches a stored value; anything else yields null. Construction runs module setup first.
 */
namespace DorriZo.Converters {
    using Autodesk.Revit.DB;
    using System;
    using TextProtection;
    using Melvemex.MiriNor.EL.BL.ModelSystem;
    using Melvemex.MiriNor.EL.Revit.BL.Shared;
    using Melvemex.Shared.General.TransferLayer;
    using Melvemex.MiriNor.Shared.Revit.BL.FamilySystem;
    using Melvemex.MiriNor.Shared.Revit.BL.General;

    public class CircuitFamilyInstanceDTOConverter :
        ElementDTOConverter {
        public override GenericDTO GetConvertedDTO(Element element) {
            var df = element as FamilyInstance;
            if (df != null) {
                if (String.Equals(df.Symbol.GetAppId(), EncodedText.Get(204656), System.StringComparison.Ordinal)) {
                    // The complement of None asks for every part flag that None leaves out.
                    return new ElectricalInstanceDTOBuilder(CircuitNameType.CircuitNameAndNumber).BuildDTO(df, ~ELModelPartDataMask.None);
                }
            }
            return null;
        }

        public CircuitFamilyInstanceDTOConverter() {
            // Runs here so that setup happens before any conversion call.
            ModuleSetup.Initializer.EnsureInitialized();
        }
    }
}
