/*
 * Maps GenericDTO properties to the Revit parameters of a family instance and copies parameter
 * values back into the DTO. The abstract base resolves a property to a parameter through the
 * family parameter configuration and name overrides, choosing the type or the instance as owner.
 * InstanceToDtoReader uses it to fill a DTO, converting feet to millimetres and coercing values to
 * each property's declared data type. For properties with no parameter, it recurses into nested
 * DTOs.
 */
using System;
using Autodesk.Revit.DB;
using GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    internal abstract class InstanceParameterMapper
    {
        /// <summary>
        /// Returns null without any lookup for properties the configuration marks as having no
        /// parameter or as panel-circuit data. Otherwise the property name goes through the
        /// override lookup and is turned into an identification. The parameter is searched on the
        /// FamilySymbol when the configuration calls it a type parameter, else on the instance.
        /// </summary>
        protected Parameter FindParameter(FamilyInstance a, DTOPropertyDefinition b, bool c)
        {
            Parameter d = null;
            if (!FamilyParameterConfigurationAccess.Instance.IsPropertyWithoutCorrespondingParameterOrPanelCircuit(b, true, c))
            {
                var e = ParameterOverrideLookupAccess.Instance.GetParameterName(b);
                var f = FamilyParameterConfigurationAccess.Instance.GetParameterIdentification(e);
                var g = FamilyParameterConfigurationAccess.Instance.IsFamilySymbolParameter(f) ? (Element)a.Symbol : a;
                d = FindParameter(g, b, f, c);
                if (d == null && !FamilyParameterConfigurationAccess.Instance.IsPropertyWithoutCorrespondingParameterOrPanelCircuit(b, true, c))
                {
                    // A missing parameter is logged with the parameter name, family name, type
                    // name and element id, and null is returned.
                    Logger.write_warning(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(206820) + e + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(206846) + a.Symbol.Family.Name + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(57530) + a.Symbol.Name + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(57530) + a.Id.IntegerValue.ToString());
                }
            }
            return d;
        }

        protected Parameter FindParameter(Element a, DTOPropertyDefinition b, ParameterIdentification c, bool d)
        {
            Parameter e = null;
            // A by-name identification for a shared parameter is not looked up at all and yields
            // null; only other identifications reach ElementParameters.GetParameter.
            if (c.IsByName && !FamilyParameterConfigurationAccess.Instance.IsNotSharedParameter(c))
            {
                // The warning is suppressed for properties configured as having no parameter.
                if (!FamilyParameterConfigurationAccess.Instance.IsPropertyWithoutCorrespondingParameterOrPanelCircuit(b, true, d))
                {
                    Logger.write_warning(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(206820) + c.Name + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(206912));
                }
            }
            else
            {
                e = ElementParameters.GetParameter(a, c);
            }
            return e;
        }
    }

    /// <summary>
    /// Fills a DTO from the instance's parameters, the reverse of DtoToInstanceWriter, using the
    /// same property-to-parameter lookup.
    /// </summary>
    internal class InstanceToDtoReader : InstanceParameterMapper
    {
        public void ReadParameters(FamilyInstance a, GenericDTO b)
        {
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(a, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203352));
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(b, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(207010));
            for (var i = 0; i < b.PropertyCount; i++)
            {
                var propertyName = b.GetPropertyName(i);
                // The ARTICLECODE and LIGHTFIXTURECODE properties are never read back, so their
                // DTO values stay untouched; names are compared ordinally, so case matters.
                if (!string.Equals(propertyName, Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem.SharedParameterList.ARTICLECODE.ParameterID, StringComparison.Ordinal) &&
                    !string.Equals(propertyName, Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem.SharedParameterList.LIGHTFIXTURECODE.ParameterID, StringComparison.Ordinal))
                {
                    var dtoPropertyDefinition = b.GetPropertyDefinition(i);
                    var c = GenericDtoHelper.IsSpecialType(b);
                    var parameter = FindParameter(a, dtoPropertyDefinition, c);
                    if (parameter != null)
                    {
                        var value = parameter.GetValue();
                        try
                        {
                            //Konvertieren falls es sich um eine Länge handelt
                            if (ParameterType.Length == parameter.Definition.ParameterType)
                            {
                                // Lengths come out of Revit in feet and are stored as millimetres:
                                // 1 foot becomes 304.8. This runs before the switch, so the result
                                // is a double.
                                value = Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.FeetToMM(Convert.ToDouble(value));
                            }

                            // Coerces the value to the property's declared data type; other data
                            // types keep the value as returned.
                            switch (dtoPropertyDefinition.DataType)
                            {
                                case EDataType.Boolean:
                                {
                                    if (!(value is bool)) value = Convert.ToBoolean(value);
                                    break;
                                }

                                case EDataType.DateTime:
                                {
                                    if (!(value is DateTime)) value = Convert.ToDateTime(value);
                                    break;
                                }

                                case EDataType.Double:
                                {
                                    if (!(value is double)) value = Convert.ToDouble(value);
                                    break;
                                }

                                case EDataType.Int32:
                                {
                                    if (!(value is int))
                                    {
                                        if (value is double)
                                        {
                                            // A double is rounded first; System.Math.Round sends
                                            // halves to the even neighbour, so 2.5 becomes 2 and
                                            // 3.6 becomes 4.
                                            value = System.Math.Round(Convert.ToDouble(value));
                                        }

                                        value = Convert.ToInt32(value);
                                    }
                                    break;
                                }

                                case EDataType.String:
                                {
                                    if (!(value is string)) value = Convert.ToString(value);
                                    break;
                                }
                            }

                            // For one property name, an empty value or one that is not a string is
                            // replaced by a fixed default text before storing.
                            if (string.Equals(propertyName, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204960), StringComparison.Ordinal) && string.IsNullOrEmpty(value as string))
                            {
                                value = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204914);
                            }
                            b.set_Values(i, value);
                        }
                        catch (Exception ex)
                        {
                            // The exception is logged and rethrown, so a failed conversion stops
                            // the whole read; properties already set in the DTO keep their new
                            // values.
                            Logger.LogException(ex);
                            throw;
                        }
                    }
                    else if (dtoPropertyDefinition.DataType == EDataType.GenericDTO)
                    {
                        try
                        {
                            // Only the first referenced DTO is followed, and it is filled from the
                            // same instance.
                            var dto = GenericDtoHelper.GetFirstReferencedDto(b, i);
                            if (dto != null)
                            {
                                ReadParameters(a, dto);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex);
                            throw;
                        }
                    }
                }
            }
        }
    }
}
