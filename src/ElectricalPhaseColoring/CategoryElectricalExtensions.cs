/*
 * Extensions on Revit Category: one checks electrical membership by converting to its built-in
 * category, the other checks whether a parameter definition's element binding includes the
 * category.
 */
using System.Linq;

using Autodesk.Revit.DB;

namespace ElectricalPhaseColoring;

public static class CategoryElectricalExtensions {
	public static bool IsElectricalCategory( this Category a ) {
		return ElectricalCategoryExtensions.IsElectricalCategory( Melvemex.MiriNor.Shared.Revit.BL.General.CategoryExtensions.GetBuiltInCategory( a ) );
	}

	public static bool IsBoundToParameter( this Category a, Document doc, Definition definition ) {
		bool result = false;
		var binding = doc.ParameterBindings[definition] as ElementBinding;
		// Categories are compared by Id, and a binding that is not an ElementBinding leaves the
		// result false.
		if ( binding != null ) result = binding.Categories.Cast<Category>().Any( item => item.Id == a.Id );
		return result;
	}
}
