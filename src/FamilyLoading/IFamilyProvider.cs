/*
 * Contract for finding, validating or loading a Revit family, optionally by two integer keys.
 */
namespace FamilyLoading
{
	using Autodesk.Revit.DB;

	
	public interface IFamilyProvider
	{
		bool ShouldLoadFamily
		{
			get;
		}
	
		bool IsValidFamily(
			Family family);
	
		Family FindLoadedFamily();
	
		Family LoadFamily();
	
		Family LoadFamily(
			int firstKey, 
			int secondKey);
	}
}
