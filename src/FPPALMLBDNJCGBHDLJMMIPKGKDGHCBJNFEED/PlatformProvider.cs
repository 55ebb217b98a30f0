/*
 * Stores the Revit ControlledApplication in one shared instance and loads platform-specific
 * implementations of interfaces through PlatformClassLoader. Initialize must run before Instance
 * is read, or Instance is null, and each call replaces the instance. IElectricalSystem and
 * IEllipse load their implementation on first read and cache it.
 */
using Autodesk.Revit.ApplicationServices;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
	public class PlatformProvider
	{
		private static PlatformProvider instance;
		private Autodesk.Revit.ApplicationServices.ControlledApplication application;
		private Melvemex.MiriNor.Shared.Revit.BL.Platform.IElectricalSystem electricalSystem;
		private Melvemex.MiriNor.Shared.Revit.BL.Platform.IEllipse ellipse;

		public static PlatformProvider Instance
		{
			get
			{
				return instance;
			}
		}

		public static void Initialize(Autodesk.Revit.ApplicationServices.ControlledApplication application)
		{
			// The constructor registers the new object as the shared instance, so it need not be
			// stored here.
			new PlatformProvider(application);
		}

		public Melvemex.MiriNor.Shared.Revit.BL.Platform.IElectricalSystem IElectricalSystem
		{
			get
			{
				if (electricalSystem == null)
				{
					electricalSystem = this.Get<Melvemex.MiriNor.Shared.Revit.BL.Platform.IElectricalSystem>();
				}
				return electricalSystem;
			}
		}

		public Melvemex.MiriNor.Shared.Revit.BL.Platform.IEllipse IEllipse
		{
			get
			{
				if (ellipse == null)
				{
					ellipse = this.Get<Melvemex.MiriNor.Shared.Revit.BL.Platform.IEllipse>();
				}
				return ellipse;
			}
		}

		private PlatformProvider(Autodesk.Revit.ApplicationServices.ControlledApplication application)
		{
			{
				instance = this;
				this.application = application;
			}
		}

		/// <summary>
		/// Not cached: each call asks the loader again. The typed properties above add caching on
		/// top of this.
		/// </summary>
		public T Get<T>() where T : class
		{
			return Melvemex.MiriNor.Shared.Revit.BL.Platform.PlatformClassLoader<T>.LoadImplementor(application);
		}
	}

}
