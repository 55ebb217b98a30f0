/*
 * A mutable 2D point whose coordinates default to zero. The parameterless constructor chains to
 * the two-value one, so the initialization call runs twice.
 */
using System;
using System.Runtime.InteropServices;

namespace Melvemex.Shared.General.GeometrySystem
{
	[Serializable]
	[Guid("C7753EE7-7DA0-465E-B6E2-03CED1A7F942")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class GePoint2d: IPoint2d
	{
		public GePoint2d() : this(0, 0)
		{
            ConversionRuntime.Current.EnsureInitialized();
        }

		public GePoint2d(double dX, double dY)
		{
            ConversionRuntime.Current.EnsureInitialized();
            X = dX;
			Y = dY;
		}

		public double X { get; set; }

		public double Y { get; set; }
	}
}
