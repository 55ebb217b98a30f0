/*
 * A mutable 2D vector whose components default to zero. The parameterless constructor chains to
 * the two-value one, so the initialization call runs twice.
 */
using System;
using System.Runtime.InteropServices;

namespace Melvemex.Shared.General.GeometrySystem
{
	[Serializable]
	[Guid("4F2F73CD-4CAA-4A63-89DC-5D10D37C48F3")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class GeVector2d : ConnectorConversion.IVector2d
	{
		public GeVector2d() : this(0, 0)
		{
            ConversionRuntime.Current.EnsureInitialized();
        }

		public GeVector2d(double dX, double dY)
		{
            ConversionRuntime.Current.EnsureInitialized();
            X = dX;
			Y = dY;
		}

		public double X { get; set; }

		public double Y { get; set; }
	}
}
