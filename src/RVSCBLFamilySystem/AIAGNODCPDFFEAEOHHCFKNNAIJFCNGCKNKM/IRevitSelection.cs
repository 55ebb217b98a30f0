using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace RVSCBLFamilySystem.AIAGNODCPDFFEAEOHHCFKNNAIJFCNGCKNKM
{
	/// <summary>
	/// The current selection and an interactive pick through one filter (see RevitSelection).
	/// </summary>
	public interface IRevitSelection
	{
		ICollection<ElementId> SelectedElementIds { get; }

		ISelectionFilter SelectionFilter { get; }

		Reference SelectObject { get; }
	}
}
