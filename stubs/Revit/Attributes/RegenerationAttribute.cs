// Stands in for Revit's API: Autodesk.Revit.Attributes.RegenerationAttribute.
using System;

namespace Autodesk.Revit.Attributes;

[AttributeUsage(AttributeTargets.Class)]
public class RegenerationAttribute : Attribute
{
    public RegenerationAttribute(RegenerationOption option) { Option = option; }
    public RegenerationOption Option { get; }
}
