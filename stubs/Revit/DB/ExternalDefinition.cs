// Stands in for Revit's API: Autodesk.Revit.DB.ExternalDefinition.
using System;

namespace Autodesk.Revit.DB;

public class ExternalDefinition : Definition
{
    public ExternalDefinition(string name, Guid guid, ParameterType parameterType = ParameterType.Text) : base(name, parameterType) { GUID = guid; }
    public Guid GUID { get; }
    public bool Visible { get; set; } = true;
    public string Description { get; set; } = "";
}
