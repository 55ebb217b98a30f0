/*
 * Builds identification data for family parameters. Each definition is paired with its shared
 * GUID, or with Guid.Empty when the parameter is not shared.
 */
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using System;
using IdDefinition = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.ParameterDefinitionInfo;

namespace RevitExtensions
{
  public static class FamilyParameterExtensions
  {
    public static IdDefinition GetIdDefinition(
      this FamilyParameter parameter)
    {
      return new IdDefinition(parameter.Definition, parameter.GetSharedGuid());
    }

    public static Guid GetSharedGuid(this FamilyParameter parameter)
    {
      Guid guid;
      guid = Guid.Empty;
      // Any exception from reading IsShared or GUID is swallowed, which leaves Guid.Empty.
      try
      {
        if (parameter.IsShared)
          guid = parameter.GUID;
      }
      catch
      {
      }
      return guid;
    }

    public static ParameterIdentification GetParameterIdentification(
      this FamilyParameter parameter)
    {
      return parameter.GetIdDefinition().ParameterIdentification;
    }

    /// <summary>
    /// Returns false for a null parameter as well as for one without a definition.
    /// </summary>
    public static bool HasDefinition(this FamilyParameter parameter)
    {
      return parameter?.Definition != null;
    }
  }
}
