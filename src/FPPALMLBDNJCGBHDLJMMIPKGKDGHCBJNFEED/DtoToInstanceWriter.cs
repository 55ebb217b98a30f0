/*
 * Pushes the property values of a GenericDTO onto the matching Revit parameters of a family
 * instance. Lengths are converted from millimetres to feet, and only values that differ from the
 * current ones are written. Parameter lookup comes from the InstanceParameterMapper base class. A
 * property with no parameter that holds a nested DTO is applied recursively to the same instance.
 */
using System;
using Autodesk.Revit.DB;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    internal class DtoToInstanceWriter : InstanceParameterMapper
    {
        public void WriteParameters(FamilyInstance a, GenericDTO b, bool c, NewTransaction d)
        {
            // The caller's transaction choice goes only to TransactionHelper.Do; the inner pass
            // and every nested pass get NewTransaction.No, so single parameter writes do not ask
            // for a transaction of their own.
            TransactionHelper.Do(a.Document, d, 1381370717, () => ApplyParameters(a, b, c, NewTransaction.No));
        }

        private void ApplyParameters(FamilyInstance a, GenericDTO b, bool c, NewTransaction d)
        {
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(a, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203352));
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(b, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(207010));
            for (var i = 0; i < b.PropertyCount; i++)
            {
                var value = b.get_Values(i);
                var dataType = b.GetPropertyDefinition(i).DataType;
                if (dataType == EDataType.String)
                {
                    // A null string becomes empty, so it passes the null check below and clears
                    // the parameter instead of being skipped.
                    value = value ?? string.Empty;
                }

                var c1 = GenericDtoHelper.IsSpecialType(b);
                var dTOPropertyDefinition = b.GetPropertyDefinition(i);
                var parameter = FindParameter(a, dTOPropertyDefinition, c1);
                if (parameter != null)
                {
                    // Read-only parameters are never written; when c is true, parameters owned by
                    // the FamilySymbol are also left alone.
                    if (parameter.IsReadOnly || c && parameter.Element is FamilySymbol)
                    {
                        continue;
                    }

                    //Konvertieren falls es sich um eine Länge handelt
                    if (value != null && ParameterType.Length == parameter.Definition.ParameterType)
                    {
                        // The DTO holds millimetres and Revit holds feet: 1000 becomes about
                        // 3.2808.
                        value = Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.MMToFeet(Convert.ToDouble(value));
                    }

                    var value2 = parameter.GetValue();
                    // Equals on the boxed values also compares type, so a value of another boxed
                    // type counts as changed and is written.
                    if (value != null && !value.Equals(value2))
                    {
                        parameter.SetValue(value, d);
                    }
                }
                else if (dataType == EDataType.GenericDTO)
                {
                    // Only the first referenced DTO is followed.
                    var dto = GenericDtoHelper.GetFirstReferencedDto(b, i);
                    if (dto != null)
                    {
                        ApplyParameters(a, dto, c, NewTransaction.No);
                    }
                }
            }
        }
    }
}
