/*
 * Contract for Revit family symbols: checking support, getting a default, or loading one.
 */
using Autodesk.Revit.DB;

namespace JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB
{
	public interface ISymbolProvider
	{
		bool IsSupported(FamilySymbol symbol);

		FamilySymbol GetDefaultSymbol();

		FamilySymbol LoadSymbol();
	}
}
