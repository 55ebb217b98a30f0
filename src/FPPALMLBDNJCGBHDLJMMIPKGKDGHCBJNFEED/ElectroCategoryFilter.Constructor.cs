using ElectricalPhaseColoring;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
	public partial class ElectroCategoryFilter
	{
		/// <summary>
		/// Passes elements of the Revit electrical categories.
		/// </summary>
		private ElectroCategoryFilter() : base(ElectricalCategoryExtensions.LstElectricalCategories)
		{
		}
	}
}
