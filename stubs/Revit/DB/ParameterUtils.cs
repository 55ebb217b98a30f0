// Stands in for Revit's API: Autodesk.Revit.DB.ParameterUtils.
using System;

namespace Autodesk.Revit.DB;

public static class ParameterUtils
{
    const string Prefix = "autodesk.parameter.group:";

    public static ForgeTypeId GetParameterGroupTypeId(BuiltInParameterGroup group) => new ForgeTypeId(Prefix + group);

    public static BuiltInParameterGroup GetBuiltInParameterGroup(ForgeTypeId groupTypeId) =>
        groupTypeId.TypeId.StartsWith(Prefix) && Enum.TryParse(groupTypeId.TypeId.Substring(Prefix.Length), out BuiltInParameterGroup group) ? group : BuiltInParameterGroup.INVALID;
}
