/*
 * Creates one shared ElectroCategoryFilter on the first read of Instance, then returns that same
 * object on every later read.
 */
using Autodesk.Revit.DB;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
	public partial class ElectroCategoryFilter : Autodesk.Revit.DB.ElementMulticategoryFilter
	{
		private static ElectroCategoryFilter instance;

		public static ElectroCategoryFilter Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new ElectroCategoryFilter();
				}
				return instance;
			}
		}
	}

}
