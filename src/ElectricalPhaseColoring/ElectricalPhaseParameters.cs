/*
 * Maps phase numbers 1 to 3 to built-in parameters created from raw numbers, and checks whether a
 * BuiltInParameter value is a named enum member.
 */
using System;

using Autodesk.Revit.DB;

namespace ElectricalPhaseColoring;

public static class ElectricalPhaseParameters {
	private const BuiltInParameter PhaseParameter1 = (BuiltInParameter)( -1140005 );
	private const BuiltInParameter PhaseParameter2 = (BuiltInParameter)( -1140006 );
	private const BuiltInParameter PhaseParameter3 = (BuiltInParameter)( -1140007 );

	public static BuiltInParameter GetPhaseParameter( int a ) {
		// Phase numbers outside 1 to 3 go to Guard.InRange before the switch runs.
		Guard.InRange( 1, 3, a );
		switch ( a ) {
		case 1: return PhaseParameter1;
		case 2: return PhaseParameter2;
		case 3: return PhaseParameter3;
		}
		// Reached only for a number that matches none of the three cases.
		return BuiltInParameter.INVALID;
	}

	/// <summary>
	/// Needed because the phase constants are cast from raw numbers and may not name a defined
	/// member.
	/// </summary>
	public static bool IsDefinedParameter( this BuiltInParameter a ) => Enum.IsDefined( typeof( BuiltInParameter ), a );
}
