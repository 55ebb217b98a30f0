namespace DRAVEVIO.BF.Revit.SearchandReplaceSymbology.Settings
{
	using System;
	using Melvemex.Shared.General.GeometrySystem;

	/// <summary>
	/// Angles read from a placement matrix.
	/// </summary>
	public static class MatrixAngles
	{
		/// <summary>
		/// Rotation about Z, taken from the direction of the X axis in the XY plane.
		/// </summary>
		public static double GetRotation(GeMatrixT3d matrix)
		{
			return Math.Atan2(matrix.Xaxis.Y, matrix.Xaxis.X);
		}
	}
}
