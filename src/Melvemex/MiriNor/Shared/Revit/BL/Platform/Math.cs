/*
 * Converts values between Revit internal units and the units a user sees, using hand-written
 * factors for a fixed set of DisplayUnitType values and UnitUtils for every other type. The two
 * Convert methods route each unit type to one half of a matching forward and inverse helper pair,
 * so a change to one factor usually needs the partner changed too. The rest of the class holds
 * plain geometry helpers (vector length, angle in degrees, projection onto a plane), angle
 * ordering and tolerance-based double comparison.
 */
using Autodesk.Revit.DB;
using System;
using System.Windows;
using SysMath = System.Math;


namespace Melvemex.MiriNor.Shared.Revit.BL.Platform
{
	public static class Math
	{
		#region Public functions

		/// <summary>
		/// Example: 1 internal foot shown in DUT_CENTIMETERS becomes 1 * 304.8 = 304.8 mm, then
		/// 30.48 cm. Watts, volts and volt-amperes share one factor; types not listed return
		/// straight from UnitUtils.ConvertFromInternalUnits.
		/// </summary>
		public static double ConvertRevitIternalUnitToDisplayedUnitRevit(DisplayUnitType displayUnitType, double dValue)
		{
			switch (displayUnitType)
			{
				case DisplayUnitType.DUT_CENTIMETERS: dValue = FeetToMM(dValue) / 10.0; break;
				case DisplayUnitType.DUT_METERS: dValue = FeetToM(dValue); break;
				case DisplayUnitType.DUT_MILLIMETERS: dValue = FeetToMM(dValue); break;
				case DisplayUnitType.DUT_DECIMAL_DEGREES: dValue = RadianToDegree(dValue); break;
				case DisplayUnitType.DUT_WATTS: case DisplayUnitType.DUT_VOLTS: case DisplayUnitType.DUT_VOLT_AMPERES: dValue = ConvertToWatt(dValue); break;
				case DisplayUnitType.DUT_PASCALS: dValue = RevitPressureUnitToPascal(dValue); break;
				case DisplayUnitType.DUT_CELSIUS: dValue = ConvertKelvinToCelsius(dValue); break;
				case DisplayUnitType.DUT_LITERS_PER_SECOND: dValue = CubicFeetPerSecondToLitersPerSecond(dValue); break;
				case DisplayUnitType.DUT_CUBIC_METERS_PER_HOUR: dValue = CubicFeetPerSecondToCubicMetersPerHour(dValue); break;
				case DisplayUnitType.DUT_CUBIC_METERS: dValue = CubicFeetToCubicM(dValue); break;
				case DisplayUnitType.DUT_SQUARE_METERS: dValue = SquareFeetToSquareMeter(dValue); break;
				case DisplayUnitType.DUT_METERS_PER_SECOND: dValue = FeetToMeterPerSecound(dValue); break;
				default: return UnitUtils.ConvertFromInternalUnits(dValue, displayUnitType);
			}
			return dValue;
		}

		/// <summary>
		/// Inverse of the method above: 30.48 cm is multiplied by 10 to 304.8 mm, then divided by
		/// 304.8 to give 1 foot.
		/// </summary>
		public static double ConvertDisplayedUnitRevitToInternalUnit(DisplayUnitType displayUnitType, double dValue)
		{
			switch (displayUnitType)
			{
				case DisplayUnitType.DUT_CENTIMETERS: dValue = MMToFeet(dValue * 10.0); break;
				case DisplayUnitType.DUT_METERS: dValue = MToFeet(dValue); break;
				case DisplayUnitType.DUT_MILLIMETERS: dValue = MMToFeet(dValue); break;
				case DisplayUnitType.DUT_DECIMAL_DEGREES: dValue = DegreeToRadian(dValue); break;
				case DisplayUnitType.DUT_WATTS: case DisplayUnitType.DUT_VOLTS: case DisplayUnitType.DUT_VOLT_AMPERES: dValue = ConvertWatt(dValue); break;
				case DisplayUnitType.DUT_PASCALS: dValue = PascalToRevitPressureUnit(dValue); break;
				case DisplayUnitType.DUT_CELSIUS: dValue = ConvertCelsiusToKelvin(dValue); break;
				case DisplayUnitType.DUT_LITERS_PER_SECOND: dValue = ConvertLitersPerSecondToCubicFeetPerSecound(dValue); break;
				case DisplayUnitType.DUT_CUBIC_METERS_PER_HOUR: dValue = CubicMetersPerHourToCubicFeetPerSecond(dValue); break;
				case DisplayUnitType.DUT_CUBIC_METERS: dValue = CubicMToCubitFeet(dValue); break;
				case DisplayUnitType.DUT_SQUARE_METERS: dValue = SquareMeterToSquareFeet(dValue); break;
				case DisplayUnitType.DUT_METERS_PER_SECOND: dValue = MeterPerSecoundToFeet(dValue); break;
				default: return UnitUtils.ConvertToInternalUnits(dValue, displayUnitType);
			}
			return dValue;
		}

		public static double MMToInch(double dMMs)
		{
			return dMMs / 25.4;
		}

		public static double InchToMM(double dInches)
		{
			return dInches * 25.4;
		}

		public static double MMToFeet(double dMMs)
		{
			return dMMs / 304.8;
		}

		public static double FeetToMM(double dFeets)
		{
			return dFeets * 304.8;
		}

		public static double MToFeet(double dMs)
		{
			return dMs / 0.3048;
		}

		public static double FeetToM(double dFeets)
		{
			return dFeets * 0.3048;
		}

		public static double CubicFeetToCubicM(double dCubicFeet)
		{
			// Forward factor for the volume pair; CubicMToCubitFeet divides by the same literal,
			// so the two round-trip exactly apart from floating-point rounding.
			return dCubicFeet * 0.028316846592000004;
		}

		public static double CubicMToCubitFeet(double dCubicMeter)
		{
			return dCubicMeter / 0.028316846592000004;
		}

		public static double SquareMeterToSquareFeet(double dSquareMeter)
		{
			return dSquareMeter / 0.09290304;
		}

		public static double SquareFeetToSquareMeter(double dSquareFeet)
		{
			return dSquareFeet * 0.09290304;
		}

		public static double CubicFeetPerSecondToCubicMetersPerHour(double dCubicFeetPerSecond)
		{
			// Converts a per-second volume to cubic metres, then multiplies by 3600 seconds to get
			// an hourly rate.
			return dCubicFeetPerSecond * 0.028316846592000004 * 3600;
		}

		public static double CubicMetersPerHourToCubicFeetPerSecond(double dCubicMetersPerHour)
		{
			// Uses its own rounded literal rather than the reciprocal of 0.028316846592000004 *
			// 3600, so a round trip with the method above can differ slightly in the last digits.
			return dCubicMetersPerHour * 0.00980962964;
		}

		public static double CubicFeetPerSecondToLitersPerSecond(double dCubicFeetPerSecond)
		{
			return dCubicFeetPerSecond * 28.316846592;
		}

		public static double ConvertLitersPerSecondToCubicFeetPerSecound(double dFeetPerSecound)
		{
			return dFeetPerSecound / 28.316846592;
		}

		public static double CubicMetersPerHourToLitersPerSecond(double dCubicMetersPerHour)
		{
			// 1 m³/h is 1000 litres over 3600 seconds, so dividing by 3.6 gives litres per second;
			// 3.6 m³/h gives 1 L/s.
			return dCubicMetersPerHour / 3.6;
		}

		public static double MeterPerSecoundToFeet(double dMeterPerSecound)
		{
			return dMeterPerSecound * 3.2808399;
		}

		public static double FeetToMeterPerSecound(double dFeet)
		{
			return dFeet / 3.2808399;
		}

		public static double BarToPascal(double dBars)
		{
			return dBars * 100000;
		}

		public static double PascalToBar(double dPascals)
		{
			return dPascals * 0.00001;
		}

		public static double RevitPressureUnitToPascal(double dPressure)
		{
			// MToFeet(1) is 1 / 0.3048, about 3.2808, so this is the exact inverse of
			// PascalToRevitPressureUnit, which multiplies by 0.3048.
			return dPressure * MToFeet(1);
		}

		public static double PascalToRevitPressureUnit(double dRevitPressureUnit)
		{
			return dRevitPressureUnit * 0.3048;
		}

		public static double ConvertWatt(double dWatt)
		{
			// Shares the 10.7639104 factor with ConvertToWatt, which divides by it, so the pair is
			// symmetric.
			return dWatt * 10.7639104;
		}

		public static double ConvertToWatt(double dInternalUnit)
		{
			return dInternalUnit / 10.7639104;
		}

		public static double ConvertCelsiusToKelvin(double dCelsius)
		{
			return dCelsius + 273.15;
		}

		public static double ConvertKelvinToCelsius(double dKelvin)
		{
			return dKelvin - 273.15;
		}

		public static double VectorLength(double x1, double y1, double z1)
		{
			// Euclidean length; (3, 4, 0) gives 5.
			return SysMath.Sqrt(SysMath.Pow(x1, 2) + SysMath.Pow(y1, 2) + SysMath.Pow(z1, 2));
		}

		/// <summary>
		/// Normalises both vectors and takes acos of their dot product, converted to degrees; (1,
		/// 0, 0) and (0, 1, 0) give a dot product of 0, acos of π/2, and 90. A zero-length input
		/// divides 0 by 0 and the result is NaN.
		/// </summary>
		public static double AngleBetween(double x1, double y1, double z1,
																						double x2, double y2, double z2)
		{
			var _dLength = 0.0;
			_dLength = VectorLength(x1, y1, z1);
			var dX1 = x1 / _dLength;
			var dY1 = y1 / _dLength;
			var dZ1 = z1 / _dLength;
			_dLength = VectorLength(x2, y2, z2);
			var dX2 = x2 / _dLength;
			var dY2 = y2 / _dLength;
			var dZ2 = z2 / _dLength;
			// The float cast drops the radian value to single precision before the degree
			// conversion, so results carry only about seven significant digits.
			return (float)SysMath.Acos(dX1 * dX2 + dY1 * dY2 + dZ1 * dZ2) * 180 / SysMath.PI;
		}

		//Calculates the vector from the origin to the projection of the given point onto the plane
		public static XYZ OrthoProjectPointOnPlane(XYZ oPoint, Autodesk.Revit.DB.Plane oPlane)
		{
			// Works relative to the plane origin: the point is shifted so the origin sits at zero,
			// projected, then shifted back.
			var oProjVec = OrthoProjectVectOnPlane(oPoint - oPlane.Origin, oPlane.Normal);
			return oPlane.Origin + oProjVec;
		}

		/// <summary>
		/// Subtracts the component along the normal, v - (v·n / |n|²) n, so the normal need not
		/// have unit length. Example: v = (1, 2, 3) and n = (0, 0, 2) give |n|² = 4, v·n = 6,
		/// factor 1.5, and result (1, 2, 0).
		/// </summary>
		public static XYZ OrthoProjectVectOnPlane(XYZ oVect, XYZ oPlaneNormal)
		{
			var oProje = new XYZ();
			var dPlaneVectorSqrNorm = VectorSqrLength(oPlaneNormal);
			// A normal shorter than 1e-12 gives no usable direction, so the vector is returned
			// unprojected.
			if (dPlaneVectorSqrNorm < 1e-24) return oVect;
			var dDotProd = oVect.DotProduct(oPlaneNormal) / dPlaneVectorSqrNorm;
			oProje = oVect - dDotProd * oPlaneNormal;
			return oProje;
		}

		public static double VectorSqrLength(XYZ oVect)
		{
			return oVect.X * oVect.X + oVect.Y * oVect.Y + oVect.Z * oVect.Z;
		}

		public static double RadianToDegree(double dAngle)
		{
			return dAngle * (180.0 / SysMath.PI);
		}

		public static double DegreeToRadian(double dAngle)
		{
			return SysMath.PI * dAngle / 180.0;
		}

		/// <summary>
		/// Orders the pair so start is not greater than end: (90, 30) becomes (30, 90); equal
		/// values stay as they are.
		/// </summary>
		public static void CheckStartAndEndAngles(ref double dStartAngle, ref double dEndAngle)
		{
			var dSwap = 0.0;
			if (dStartAngle > dEndAngle)
			{
				dSwap = dStartAngle;
				dStartAngle = dEndAngle;
				dEndAngle = dSwap;
			}
		}

		public static bool EqualDoubles(double a, double b, double tol)
		{
			// The comparison is strict, so a tolerance of 0 never reports equality.
			return SysMath.Abs(a - b) < tol;
		}

		public static bool EqualDoubles(double? a, double? b, double tol)
		{
			if (a.HasValue && b.HasValue)
			{
				return EqualDoubles(a.Value, b.Value, tol);
			}
			// Reached when at least one side is null, so the values compare equal only when both
			// are null.
			return a == b;
		}

		#endregion Public functions
	}
}
