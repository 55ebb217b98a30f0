// Stands in for Revit's API: Autodesk.Revit.DB.ExternalDefinitionCreationOptions.
using System;

namespace Autodesk.Revit.DB;

public class ExternalDefinitionCreationOptions
{
    public ExternalDefinitionCreationOptions(string name, ParameterType type) { Name = name; Type = type; }
    public ExternalDefinitionCreationOptions(string name, ForgeTypeId dataType) { Name = name; DataType = dataType; }
    public string Name { get; set; }
    public ParameterType Type { get; set; }
    public ForgeTypeId DataType { get; set; }
    public Guid GUID { get; set; } = Guid.NewGuid();
    public bool Visible { get; set; } = true;
    public string Description { get; set; } = "";
}
