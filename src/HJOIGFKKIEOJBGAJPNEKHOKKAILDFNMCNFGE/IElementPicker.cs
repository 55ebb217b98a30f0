/*
 * Contract for picking one Revit family instance, with a settable cancellation flag.
 */
using Autodesk.Revit.DB;

namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
	public interface IElementPicker
	{
		bool OperationCanceled { get; set; }

		FamilyInstance PickFamilyInstance();
	}
}
