/*
 * Mirrors the family-parameter helpers for element parameters. A definition is paired with its
 * shared GUID to build identification data.
 */
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using System;
using IdDefinition = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.ParameterDefinitionInfo;

namespace RevitExtensions
{
  public static class ParameterExtensions
  {
    public static IdDefinition GetIdDefinition(
      this Parameter parameter)
    {
      return new IdDefinition(parameter.Definition, parameter.GetSharedGuid());
    }

    public static Guid GetSharedGuid(this Parameter parameter)
    {
      Guid guid;
      guid = Guid.Empty;
      // A non-shared parameter, or any exception while reading the GUID, yields Guid.Empty.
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
      this Parameter parameter)
    {
      return parameter.GetIdDefinition().ParameterIdentification;
    }
  }
}
