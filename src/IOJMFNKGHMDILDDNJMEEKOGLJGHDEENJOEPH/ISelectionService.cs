/*
 * Contract for selecting Revit elements restricted to given built-in categories and a selection
 * type.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.UL.General;
using Melvemex.Revit.Utils.RevitSelection;

namespace IOJMFNKGHMDILDDNJMEEKOGLJGHDEENJOEPH
{
	public interface ISelectionService
	{
		/// <summary>
		/// The logical filter and view id are optional and default to null.
		/// </summary>
		List<Element> SelectElements(List<BuiltInCategory> categories, ESelectionType selectionType, ElementLogicalFilter filter = null, ElementId viewId = null);
	}
}
