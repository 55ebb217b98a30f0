/*
 * Converts values between the host's internal units and metric display units, and adds a few
 * vector and comparison helpers. Internal units here are feet, radians, Kelvin, and internal bases
 * for pressure, power and flow. ToDisplayUnits and FromDisplayUnits handle a fixed set of unit
 * types with the constants below and pass every other type to an IUnitUtils loaded for the given
 * application's version. The two switches mirror each other case by case, so a value sent to
 * display units and back returns close to where it started. The other methods are pure arithmetic
 * with no shared state.
 */
using System;
using Autodesk.Revit.DB;
using Brimeto.MEP.Revit.APIPlatform;

namespace DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM
{
    public static class UnitConverter
    {
        public static Double ToDisplayUnits(AdaptedDisplayUnitType unitType, Double value, Autodesk.Revit.ApplicationServices.Application application) {
	        // The check runs before the switch, so a null application throws even for unit types
	        // converted locally.
	        if (application == null) {
		        throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(253772));
	        }

	        switch (unitType) {
		        case AdaptedDisplayUnitType.DUT_CENTIMETERS:
			        // Converts to millimetres, then divides by 10: 1 ft → 304.8 mm → 30.48 cm.
			        value = UnitConverter.FeetToMillimeters(value) / 10;
			        break;
		        case AdaptedDisplayUnitType.DUT_METERS:
			        value = UnitConverter.FeetToMeters(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_MILLIMETERS:
			        value = UnitConverter.FeetToMillimeters(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_DECIMAL_DEGREES:
			        value = UnitConverter.RadiansToDegrees(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_WATTS:
		        case AdaptedDisplayUnitType.DUT_VOLTS:
		        case AdaptedDisplayUnitType.DUT_VOLT_AMPERES:
			        // Watts, volts and volt-amperes share one factor, 10.7639104. That is the
			        // reciprocal of the square-metre factor 0.09290304 used below.
			        value = UnitConverter.InternalToElectrical(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_PASCALS:
			        // Divides by 0.3048 through MetersToFeet(1), so 1 internal unit gives about
			        // 3.2808 Pa.
			        value = UnitConverter.InternalToPascals(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_CELSIUS:
			        value = UnitConverter.KelvinToCelsius(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_LITERS_PER_SECOND:
			        value = UnitConverter.CubicFeetPerSecondToLitersPerSecond(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_CUBIC_METERS_PER_HOUR:
			        value = UnitConverter.CubicFeetPerSecondToCubicMetersPerHour(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_CUBIC_METERS:
			        value = UnitConverter.CubicFeetToCubicMeters(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_SQUARE_METERS:
			        value = UnitConverter.SquareFeetToSquareMeters(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_METERS_PER_SECOND:
			        value = UnitConverter.FeetPerSecondToMetersPerSecond(value);
			        break;
		        default:
			        // Returns straight from the loaded utility, skipping the shared return below.
			        // The conversion for any unit type not listed here depends on that
			        // implementation.
			        return PlatformClassLoader<IUnitUtils>.LoadForThisVersion(application).ConvertFromInternalUnits(value, unitType);
	        }

	        return value;
        }

        public static Double FromDisplayUnits(AdaptedDisplayUnitType unitType, Double value, Autodesk.Revit.ApplicationServices.Application application) {
	        switch (unitType) {
		        case AdaptedDisplayUnitType.DUT_CENTIMETERS:
			        // Multiplies centimetres by 10 to get millimetres, then converts to feet:
			        // 30.48 cm → 304.8 mm → 1 ft.
			        value = UnitConverter.MillimetersToFeet(value * 10);
			        break;
		        case AdaptedDisplayUnitType.DUT_METERS:
			        value = UnitConverter.MetersToFeet(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_MILLIMETERS:
			        value = UnitConverter.MillimetersToFeet(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_DECIMAL_DEGREES:
			        value = UnitConverter.DegreesToRadians(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_WATTS:
		        case AdaptedDisplayUnitType.DUT_VOLTS:
		        case AdaptedDisplayUnitType.DUT_VOLT_AMPERES:
			        value = UnitConverter.ElectricalToInternal(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_PASCALS:
			        value = UnitConverter.PascalsToInternal(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_CELSIUS:
			        value = UnitConverter.CelsiusToKelvin(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_LITERS_PER_SECOND:
			        value = UnitConverter.LitersPerSecondToCubicFeetPerSecond(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_CUBIC_METERS_PER_HOUR:
			        value = UnitConverter.CubicMetersPerHourToCubicFeetPerSecond(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_CUBIC_METERS:
			        value = UnitConverter.CubicMetersToCubicFeet(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_SQUARE_METERS:
			        value = UnitConverter.SquareMetersToSquareFeet(value);
			        break;
		        case AdaptedDisplayUnitType.DUT_METERS_PER_SECOND:
			        value = UnitConverter.MetersPerSecondToFeetPerSecond(value);
			        break;
		        default:
			        // Any unit type not listed is converted back by the version-specific utility,
			        // matching the default branch of ToDisplayUnits.
			        return PlatformClassLoader<IUnitUtils>.LoadForThisVersion(application).ConvertToInternalUnits(value, unitType);
	        }

	        return value;
        }

        public static Double MillimetersToInches(Double a) {
	        return a / 25.4;
        }

        public static Double InchesToMillimeters(Double a) {
	        return a * 25.4;
        }

        /// <summary>
        /// There are exactly 304.8 mm in a foot, so this and FeetToMillimeters invert each other
        /// exactly apart from floating-point rounding.
        /// </summary>
        public static Double MillimetersToFeet(Double a) {
	        return a / 304.8;
        }

        public static Double FeetToMillimeters(Double a) {
	        return a * 304.8;
        }

        public static Double MetersToFeet(Double a) {
	        return a / 0.3048;
        }

        public static Double FeetToMeters(Double a) {
	        return a * 0.3048;
        }

        public static Double CubicFeetToCubicMeters(Double a) {
	        // 0.028316846592 is 0.3048 cubed, the number of cubic metres in one cubic foot.
	        return a * 0.028316846592000004;
        }

        public static Double CubicMetersToCubicFeet(Double a) {
	        return a / 0.028316846592000004;
        }

        public static Double SquareMetersToSquareFeet(Double a) {
	        return a / 0.09290304;
        }

        public static Double SquareFeetToSquareMeters(Double a) {
	        return a * 0.09290304;
        }

        public static Double CubicFeetPerSecondToCubicMetersPerHour(Double a) {
	        // Multiplies by 3600 seconds per hour: 1 ft³/s → about 101.94 m³/h.
	        return a * 0.028316846592000004 * 3600;
        }

        public static Double CubicMetersPerHourToCubicFeetPerSecond(Double a) {
	        // This rounded factor is about 1/101.94, so going to m³/h and back is close to the
	        // start but not exact.
	        return a * 0.00980962964;
        }

        public static Double CubicFeetPerSecondToLitersPerSecond(Double a) {
	        return a * 28.316846592;
        }

        public static Double LitersPerSecondToCubicFeetPerSecond(Double a) {
	        return a / 28.316846592;
        }

        /// <summary>
        /// 1 m³/h is 1000 L over 3600 s, which gives division by 3.6.
        /// </summary>
        public static Double CubicMetersPerHourToLitersPerSecond(Double a) {
	        return a / 3.6;
        }

        public static Double MetersPerSecondToFeetPerSecond(Double a) {
	        // 3.2808399 is a rounded 1/0.3048, so its result differs slightly from MetersToFeet in
	        // the last digits.
	        return a * 3.2808399;
        }

        public static Double FeetPerSecondToMetersPerSecond(Double a) {
	        return a / 3.2808399;
        }

        public static Double BarToPascals(Double a) {
	        return a * 100000;
        }

        public static Double PascalsToBar(Double a) {
	        return a * 1E-05;
        }

        public static Double InternalToPascals(Double a) {
	        return a * UnitConverter.MetersToFeet(1);
        }

        public static Double PascalsToInternal(Double a) {
	        return a * 0.3048;
        }

        public static Double ElectricalToInternal(Double a) {
	        return a * 10.7639104;
        }

        public static Double InternalToElectrical(Double a) {
	        return a / 10.7639104;
        }

        public static Double CelsiusToKelvin(Double a) {
	        return a + 273.15;
        }

        public static Double KelvinToCelsius(Double a) {
	        return a - 273.15;
        }

        public static Double VectorLength(Double x, Double y, Double z) {
	        // No guard for zero: all-zero input gives 0, which AngleBetweenVectors then divides
	        // by.
	        return Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2) + Math.Pow(z, 2));
        }

        /// <summary>
        /// Normalises both vectors, takes the arccos of their dot product and returns degrees.
        /// (1,0,0) and (0,1,0) give dot 0, then π/2, then 90. A zero-length input divides 0 by 0
        /// and yields NaN.
        /// </summary>
        public static Double AngleBetweenVectors(Double x1, Double y1, Double z1, Double x2, Double y2, Double z2) {
	        Double length = 0;
	        length = UnitConverter.VectorLength(x1, y1, z1);
	        Double num = x1 / length;
	        Double num2 = y1 / length;
	        Double num3 = z1 / length;

	        length = UnitConverter.VectorLength(x2, y2, z2);
	        Double num4 = x2 / length;
	        Double num5 = y2 / length;
	        Double num6 = z2 / length;

	        // The arccos is cast to Single, so the multiply by 180 runs in single precision before
	        // the division by Math.PI in double. Results therefore carry only float precision.
	        return (Single) Math.Acos(num * num4 + num2 * num5 + num3 * num6) * 180 / Math.PI;
        }

        public static XYZ ProjectOntoPlane(XYZ point, Plane plane) {
	        // Removes the normal part of the point's offset from the plane origin, then adds the
	        // origin back. With origin 0 and normal Z, the point (1,2,5) projects to (1,2,0).
	        XYZ offset = UnitConverter.RemoveComponent(point - plane.Origin, plane.Normal);
	        return plane.Origin + offset;
        }

        public static XYZ RemoveComponent(XYZ vector, XYZ direction) {
	        Double num = UnitConverter.SquaredLength(direction);
	        // A direction with squared length under 1e-24 (length under 1e-12) leaves the vector
	        // unchanged, which avoids dividing by almost zero.
	        if (num < 1E-24) {
		        return vector;
	        }

	        // Dividing by the squared length means direction need not be a unit vector.
	        return vector - vector.DotProduct(direction) / num * direction;
        }

        public static Double SquaredLength(XYZ a) {
	        return a.X * a.X + a.Y * a.Y + a.Z * a.Z;
        }

        public static Double RadiansToDegrees(Double a) {
	        return a * 57.295779513082323;
        }

        public static Double DegreesToRadians(Double a) {
	        return Math.PI * a / 180;
        }

        /// <summary>
        /// Afterwards a ≤ b; equal values are left as they are.
        /// </summary>
        public static void Order(ref Double a, ref Double b) {
	        Double num = a < b ? a : b;
	        Double num2 = a < b ? b : a;

	        a = num;
	        b = num2;
        }

        public static Boolean IsAlmostEqual(Double a, Double b, Double tolerance = 0.000001) {
	        // The comparison is strict, so a difference exactly equal to the tolerance counts as
	        // not equal.
	        return Math.Abs(a - b) < tolerance;
        }

        /// <summary>
        /// Two nulls count as equal and a single null counts as unequal. Unlike the non-nullable
        /// overload, this one has no default tolerance.
        /// </summary>
        public static Boolean IsAlmostEqual(Double? a, Double? b, Double tolerance) {
	        if (a.HasValue && b.HasValue) {
		        return UnitConverter.IsAlmostEqual(a.Value, b.Value, tolerance);
	        }

	        return a == b;
        }
    }
}
