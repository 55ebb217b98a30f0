/*
 * Defines checks on whether Revit elements, each given by Document and ElementId, may be edited,
 * either singly or as a collection under an EditabilityCheckMode.
 */
using System;
using Autodesk.Revit.DB;

namespace FHDAMBPDEBJOMLDPJBJENAKNHKDDNOLMFDAF
{
    public interface IEditabilityChecker
    {
        event EventHandler<ExtendedDataSchemaEventArgs> ExtendedDataSchemaEvent;
        /// <summary>
        /// CanEdit also hands back a message string through its out parameter.
        /// </summary>
        bool CanEdit(Document document, ElementId id, out string message);
        bool IsReadOnly(Document document, ElementId id);
        bool IsEditable(Document document, ElementId id);
        bool AreEditable(Document document, System.Collections.Generic.ICollection<ElementId> ids, EditabilityCheckMode mode);
        /// <summary>
        /// Same as the overload above, plus a caller-supplied ref bool named anyReadOnly that the
        /// implementation may update.
        /// </summary>
        bool AreEditable(Document document, System.Collections.Generic.ICollection<ElementId> ids, EditabilityCheckMode mode, ref bool anyReadOnly);
    }
}
