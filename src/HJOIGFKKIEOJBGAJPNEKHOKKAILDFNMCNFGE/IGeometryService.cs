/*
 * Contract for reading Revit element geometry, from a family instance to its geometry instance and
 * element, then to solids, planar faces and face normals. Solid and face lookups take a document
 * and a name, so a specific named part can be found.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
	public interface IGeometryService
	{
		XYZ GetFaceNormal(Face face);

		PlanarFace GetPlanarFace(Document document, GeometryInstance geometryInstance, string name);

		IEnumerable<PlanarFace> GetPlanarFaces(Solid solid);

		GeometryElement GetGeometryElement(Element element);

		GeometryInstance GetGeometryInstance(FamilyInstance familyInstance);

		/// <summary>
		/// Returns one GangFace per computed position, driven by the requested count and element
		/// orientation.
		/// </summary>
		List<GangFace> GetPositions(FamilyInstance familyInstance, int count, Document document, ElementOrientations orientation);

		Solid GetSolid(Document document, GeometryElement geometryElement, string name);
	}
}
