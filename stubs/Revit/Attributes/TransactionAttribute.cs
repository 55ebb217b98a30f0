// Stands in for Revit's API: Autodesk.Revit.Attributes.TransactionAttribute.
using System;

namespace Autodesk.Revit.Attributes;

[AttributeUsage(AttributeTargets.Class)]
public class TransactionAttribute : Attribute
{
    public TransactionAttribute(TransactionMode mode) { Mode = mode; }
    public TransactionMode Mode { get; }
}
