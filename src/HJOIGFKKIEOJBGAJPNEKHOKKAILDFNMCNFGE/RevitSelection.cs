/*
 * Wraps a Revit UIDocument's selection together with an ISelectionFilter. It exposes the current
 * selection ids, the filter, and an interactive single-element pick that applies that filter. The
 * constructor rejects a null document or filter.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using RVSCBLFamilySystem.AIAGNODCPDFFEAEOHHCFKNNAIJFCNGCKNKM;
using System;
using System.Collections.Generic;

namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
	public class RevitSelection : IRevitSelection
	{
		private readonly UIDocument uiDocument;

		private readonly ISelectionFilter selectionFilter;

		/// <summary>
		/// Read live from the UI on every access. The result is not cached.
		/// </summary>
		public ICollection<ElementId> SelectedElementIds => uiDocument.Selection.GetElementIds();

		public ISelectionFilter SelectionFilter => selectionFilter;

		/// <summary>
		/// Every read of this property starts a new interactive pick. Revit throws
		/// OperationCanceledException if the user cancels.
		/// </summary>
		public Reference SelectObject => uiDocument.Selection.PickObject(ObjectType.Element, SelectionFilter, "Выберите материалы для ведомости отделки.");

		/// <summary>
		/// Both arguments are checked before any assignment, so a failed construction leaves no
		/// partly set object.
		/// </summary>
		public RevitSelection(UIDocument uiDocument, ISelectionFilter selectionFilter)
		{
			if (uiDocument == null)
			{
				throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237954));
			}
			if (selectionFilter == null)
			{
				throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(237978));
			}
			this.uiDocument = uiDocument;
			this.selectionFilter = selectionFilter;
		}
	}
}
