/*
 * Reads electrical values from a family connector's parameters. Private helpers fetch a connector
 * parameter by built-in id and cast it to the expected value subtype. The public readers turn a
 * missing or wrongly typed value into a default of 0, 0.0 or null. Per-phase loads first map a
 * phase number from 1 to 3 to a built-in parameter id, which the load readers then query. A report
 * method walks every built-in parameter and lists those the connector holds.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Math = Melvemex.MiriNor.Shared.Revit.BL.Platform.Math;

namespace RevitExtensions
{
  public static class ConnectorInfoExtensions
  {
    /// <summary>
    /// Wraps the built-in id in an ElementId, the key form GetConnectorParameterValue takes. The
    /// three typed helpers below build on this, and their as cast gives null when the value is
    /// absent or of another subtype.
    /// </summary>
    private static ParameterValue GetParameterValue(
      this MEPFamilyConnectorInfo connectorInfo,
      BuiltInParameter parameter)
    {
      return connectorInfo.GetConnectorParameterValue(new ElementId(parameter));
    }

    private static DoubleParameterValue GetDoubleParameterValue(
      this MEPFamilyConnectorInfo connectorInfo,
      BuiltInParameter parameter)
    {
      return connectorInfo.GetParameterValue(parameter) as DoubleParameterValue;
    }

    private static IntegerParameterValue GetIntegerParameterValue(
      this MEPFamilyConnectorInfo connectorInfo,
      BuiltInParameter parameter)
    {
      return connectorInfo.GetParameterValue(parameter) as IntegerParameterValue;
    }

    private static ElementIdParameterValue GetElementIdParameterValue(
      this MEPFamilyConnectorInfo connectorInfo,
      BuiltInParameter parameter)
    {
      return connectorInfo.GetParameterValue(parameter) as ElementIdParameterValue;
    }

    /// <summary>
    /// Resolves the element id held by the connector parameter in the given document. It returns
    /// null when the connector lacks the value or the element is not an
    /// ElectricalLoadClassification.
    /// </summary>
    public static ElectricalLoadClassification GetLoadClassification(
      this MEPFamilyConnectorInfo connectorInfo,
      Document document)
    {
      ElectricalLoadClassification loadClassification = (ElectricalLoadClassification) null;
      // The document is checked before any lookup, so a null document fails even when the
      // connector has no value.
      ArgumentGuard.NotNull((object) document);
      ElementIdParameterValue connectorParameterValue = connectorInfo.GetElementIdParameterValue((BuiltInParameter) (-1140014));
      if (connectorParameterValue != null)
        loadClassification = document.GetElement(connectorParameterValue.Value) as ElectricalLoadClassification;
      return loadClassification;
    }

    /// <summary>
    /// Returns 0.0 when the parameter is missing or not a double. Otherwise it returns the stored
    /// value after the shared Math unit conversion.
    /// </summary>
    public static double GetApparentLoad(
      this MEPFamilyConnectorInfo connectorInfo)
    {
      double load = 0.0;
      DoubleParameterValue connectorParameterValue = connectorInfo.GetDoubleParameterValue((BuiltInParameter) (-1140002));
      if (connectorParameterValue != null)
        load = Math.SquareFeetToSquareMeter(connectorParameterValue.Value);
      return load;
    }

    /// <summary>
    /// Returns 0 when the parameter is missing or not an integer.
    /// </summary>
    public static int GetNumberOfPoles(this MEPFamilyConnectorInfo connectorInfo)
    {
      int num = 0;
      IntegerParameterValue connectorParameterValue = connectorInfo.GetIntegerParameterValue((BuiltInParameter) (-1140001));
      if (connectorParameterValue != null)
        num = connectorParameterValue.Value;
      return num;
    }

    public static double GetPowerFactor(
      this MEPFamilyConnectorInfo connectorInfo)
    {
      double num = 0.0;
      DoubleParameterValue connectorParameterValue = connectorInfo.GetDoubleParameterValue((BuiltInParameter) (-1140008));
      if (connectorParameterValue != null)
        num = connectorParameterValue.Value;
      return num;
    }

    /// <summary>
    /// Maps phase 1, 2 or 3 to its apparent-load parameter id. Any other number, such as 0 or 4,
    /// yields BuiltInParameter.INVALID, which GetApparentLoadPhase still passes to the lookup.
    /// </summary>
    public static BuiltInParameter GetApparentLoadPhaseParameter(
      int phase)
    {
      switch (phase)
      {
        case 1:
          return (BuiltInParameter) (-1140005);
        case 2:
          return (BuiltInParameter) (-1140006);
        case 3:
          return (BuiltInParameter) (-1140007);
        default:
          return BuiltInParameter.INVALID;
      }
    }

    /// <summary>
    /// Follows the same pattern as GetApparentLoad, but for one phase. For example, phase 2 looks
    /// up the second id from GetApparentLoadPhaseParameter, and a missing value gives 0.0.
    /// </summary>
    public static double GetApparentLoadPhase(
      this MEPFamilyConnectorInfo connectorInfo,
      int phase)
    {
      double load = 0.0;
      DoubleParameterValue connectorParameterValue = connectorInfo.GetDoubleParameterValue(ConnectorInfoExtensions.GetApparentLoadPhaseParameter(phase));
      if (connectorParameterValue != null)
        load = Math.SquareFeetToSquareMeter(connectorParameterValue.Value);
      return load;
    }

    /// <summary>
    /// Uses the same phase mapping as GetApparentLoadPhaseParameter, but to the true-load ids.
    /// Out-of-range phases give INVALID.
    /// </summary>
    public static BuiltInParameter GetTrueLoadPhaseParameter(
      int phase)
    {
      switch (phase)
      {
        case 1:
          return (BuiltInParameter) (-1140011);
        case 2:
          return (BuiltInParameter) (-1140012);
        case 3:
          return (BuiltInParameter) (-1140013);
        default:
          return BuiltInParameter.INVALID;
      }
    }

    /// <summary>
    /// The true-load value for the phase is converted the same way as the apparent loads, and it
    /// falls back to 0.0 when the value is missing.
    /// </summary>
    public static double GetTrueLoadPhase(
      this MEPFamilyConnectorInfo connectorInfo,
      int phase)
    {
      double load = 0.0;
      DoubleParameterValue connectorParameterValue = connectorInfo.GetDoubleParameterValue(ConnectorInfoExtensions.GetTrueLoadPhaseParameter(phase));
      if (connectorParameterValue != null)
        load = Math.SquareFeetToSquareMeter(connectorParameterValue.Value);
      return load;
    }

    public static string GetParameterReport(
      this MEPFamilyConnectorInfo connectorInfo)
    {
      // Every enum value is queried and null results are dropped. Each remaining value is rendered
      // through ToDisplayString. Each line then holds the enum name padded to 40 characters, its
      // label padded to 40, and the value. Lines are joined with Environment.NewLine, so a
      // connector with no values gives an empty string.
      return string.Join(Environment.NewLine, ((IEnumerable) Enum.GetValues(typeof (BuiltInParameter))).Cast<BuiltInParameter>().Select<BuiltInParameter, Tuple<BuiltInParameter, ParameterValue>>((Func<BuiltInParameter, Tuple<BuiltInParameter, ParameterValue>>) (item => new Tuple<BuiltInParameter, ParameterValue>(item, ConnectorInfoExtensions.GetParameterValue(connectorInfo, item)))).Where<Tuple<BuiltInParameter, ParameterValue>>((Func<Tuple<BuiltInParameter, ParameterValue>, bool>) (tuple => tuple.Item2 != null)).Select<Tuple<BuiltInParameter, ParameterValue>, Tuple<BuiltInParameter, string>>((Func<Tuple<BuiltInParameter, ParameterValue>, Tuple<BuiltInParameter, string>>) (tuple => new Tuple<BuiltInParameter, string>(tuple.Item1, tuple.Item2.ToDisplayString()))).ToList<Tuple<BuiltInParameter, string>>().Select<Tuple<BuiltInParameter, string>, string>((Func<Tuple<BuiltInParameter, string>, string>) (tuple => tuple.Item1.ToString().PadRight(40) + LabelUtils.GetLabelFor(tuple.Item1).PadRight(40) + tuple.Item2)));
    }
  }
}
