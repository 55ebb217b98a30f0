/*
 * Contract that returns a numeric height for a Revit family instance.
 */
using Autodesk.Revit.DB;

namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
	public interface IHeightProvider
	{
		double GetHeight(FamilyInstance familyInstance);
	}
}
