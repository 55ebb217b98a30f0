using Autodesk.Revit.DB;

namespace ProjectParameterTracking
{
	/// <summary>
	/// Reads the Project Information parameters of a document and tells whether they changed.
	/// </summary>
	public interface IProjectParametersReader
	{
		string GetDocumentKey(Document doc);

		ProjectParametersInfo ReadProjectParameters(Document doc);
	}
}
