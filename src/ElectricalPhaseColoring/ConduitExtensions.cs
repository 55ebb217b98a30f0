/*
 * Reads and writes one conduit size parameter, converting between Revit's internal feet and
 * millimetres. SetSize runs its write inside a transaction created through TransactionHelper.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace ElectricalPhaseColoring;

public static class ConduitExtensions {
	/// <summary>
	/// The built-in parameter is taken from a raw number by cast, not by a named enum member.
	/// </summary>
	private const BuiltInParameter ConduitSizeParameter = (BuiltInParameter)( -1140123 );

	static Autodesk.Revit.DB.Parameter GetSizeParameter( this Conduit a ) {
		return a.get_Parameter( ConduitSizeParameter );
	}

	public static bool HasSizeParameter( this Conduit a ) {
		return a.GetSizeParameter() != null;
	}

	public static double? GetSize( this Conduit a ) {
		double? result = null;
		var param = a.GetSizeParameter();
		// The stored value is in feet and is returned in millimetres; the result stays null when
		// the conduit has no such parameter.
		if ( param != null ) result = param.AsDouble().FeetToMm();
		return result;
	}

	public static void SetSize( this Conduit a, double value, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction newTransaction ) {
		// The parameter is fetched inside the transaction lambda, so Guard.NotNull checks it right
		// before the write.
		Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper.Do( a.Document, newTransaction, () => {
			var param = a.GetSizeParameter();
			Guard.NotNull( param, "150625_kein_punkt_Elekrtische_Phase" );
			// The value is taken in millimetres and stored in feet.
			param.Set( value.MmToFeet() );
		} );
	}
}
