/*
 * Reads colored faces out of a range-box family instance. GetGangFaces is the main path. It takes
 * the instance's first GeometryInstance. For each gang index from 0 to count-1, it builds a name
 * from the index and an orientation suffix and looks up the first symbol-geometry solid whose
 * graphics style name contains that name. From that solid it keeps the faces whose material
 * appears on no other face. Each kept face becomes a GangFace with its material color and its
 * triangulated center. Faces come from symbol geometry, so centers are in the family's own
 * coordinates.
 */
using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    public class RangeBoxGeometry : IRangeBoxGeometry, LDDPLKFIHMIMPPBIKAPIFFLPEABJKNDBPBJE.IDataBO
    {
        public global::Autodesk.Revit.DB.XYZ GetFaceCenter(global::Autodesk.Revit.DB.Face face)
        {
            // The center is the plain average of the triangulation's vertices. For a rectangle
            // split into two triangles over its four corners, the result is the rectangle's
            // middle. A face with no vertices divides by zero and gives NaN coordinates.
            List<global::Autodesk.Revit.DB.XYZ> list = face.Triangulate().Vertices.ToList();
            XYZ xYZ = XYZ.Zero;
            foreach (XYZ item in list)
            {
                xYZ += item;
            }
            return new XYZ(xYZ.X / list.Count, xYZ.Y / list.Count, xYZ.Z / list.Count);
        }

        public global::Autodesk.Revit.DB.PlanarFace GetFirstPlanarFace(global::Autodesk.Revit.DB.Document document, global::Autodesk.Revit.DB.GeometryInstance geometryInstance, string subTypeName)
        {
            return this.GetPlanarFaces(document, geometryInstance, subTypeName).FirstOrDefault();
        }

        public IEnumerable<global::Autodesk.Revit.DB.PlanarFace> GetUniqueMaterialFaces(global::Autodesk.Revit.DB.Solid solid)
        {
            // Faces are grouped by material, and only materials used by exactly one face survive.
            // Faces with materials A, A, B, C yield the B and C faces. The final Cast is deferred,
            // so a kept face that is not planar fails only when the result is enumerated.
            return (from g in from x in solid.Faces.Cast<global::Autodesk.Revit.DB.Face>().ToList()
                                       group x by x.MaterialElementId into g
                                       where g.Count() == 1
                                       select g
                       select g.First()).Cast<global::Autodesk.Revit.DB.PlanarFace>();
        }

        public global::Autodesk.Revit.DB.GeometryElement GetGeometry(global::Autodesk.Revit.DB.Element element)
        {
            // The options ask for references, use no particular detail level and leave out objects
            // that are not visible.
            global::Autodesk.Revit.DB.Options options = element.Document.Application.Create.NewGeometryOptions();
            if (options != null)
            {
                options.ComputeReferences = true;
                options.DetailLevel = ViewDetailLevel.Undefined;
                options.IncludeNonVisibleObjects = false;
            }
            return element.get_Geometry(options);
        }

        public global::Autodesk.Revit.DB.GeometryInstance GetGeometryInstance(global::Autodesk.Revit.DB.FamilyInstance familyInstance)
        {
            // Returns null when the element's top-level geometry holds no GeometryInstance.
            return this.GetGeometry(familyInstance).FirstOrDefault((global::Autodesk.Revit.DB.GeometryObject geometryInstance) => geometryInstance is global::Autodesk.Revit.DB.GeometryInstance) as global::Autodesk.Revit.DB.GeometryInstance;
        }

        /// <summary>
        /// The interface member forwards to the public method, so both give the same result.
        /// </summary>
        global::Autodesk.Revit.DB.GeometryInstance LDDPLKFIHMIMPPBIKAPIFFLPEABJKNDBPBJE.IDataBO.HAOCJMDJFAHBMGJDPCHJHCCCFBBAEHJBGDHD(global::Autodesk.Revit.DB.FamilyInstance familyInstance) => GetGeometryInstance(familyInstance);

        public List<GangFace> GetGangFaces(global::Autodesk.Revit.DB.FamilyInstance rangeBox, int count, global::Autodesk.Revit.DB.Document doc, ElementOrientations elementOrientation)
        {
            List<GangFace> list = new List<GangFace>(count);
            global::Autodesk.Revit.DB.GeometryInstance geometryInstance = this.GetGeometryInstance(rangeBox);
            for (int i = 0; i < count; i++)
            {
                // For index 2 the name is "2" followed by the orientation suffix. Every face found
                // under that name gets gang number 2.
                string text = i.ToString() + GetOrientationSuffix(elementOrientation);
                foreach (global::Autodesk.Revit.DB.PlanarFace item2 in GetPlanarFaces(rangeBox.Document, geometryInstance, text))
                {
                    // The material is looked up in doc, while the faces are read through the range
                    // box's own document.
                    global::Autodesk.Revit.DB.Material material = doc.GetElement(item2.MaterialElementId) as global::Autodesk.Revit.DB.Material;
                    global::Autodesk.Revit.DB.XYZ center = GetFaceCenter(item2);
                    GangFace item = new GangFace(text, item2, center, material.Color, i);
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Horizontal and Vertical each have their own suffix. Any other enum value falls to the
        /// default one.
        /// </summary>
        public static string GetOrientationSuffix(ElementOrientations elementOrientation)
        {
            switch (elementOrientation)
            {
                case ElementOrientations.Horizontal:
                    return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236582);
                case ElementOrientations.Vertical:
                    return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(205582);
                default:
                    return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(88260);
            }
        }

        public global::Autodesk.Revit.DB.Solid GetSubCategorySolid(global::Autodesk.Revit.DB.Document document, global::Autodesk.Revit.DB.GeometryElement geometryElement, string subTypeName)
        {
            // The match is a case-sensitive substring test on the graphics style name. A style
            // whose name has extra text around the requested name also matches. Only the first
            // match is taken. If that object is not a Solid, the result is null even when a later
            // object would fit.
            return geometryElement.FirstOrDefault((global::Autodesk.Revit.DB.GeometryObject x) => x.GraphicsStyleId != global::Autodesk.Revit.DB.ElementId.InvalidElementId && document.GetElement(x.GraphicsStyleId).Name.Contains(subTypeName)) as global::Autodesk.Revit.DB.Solid;
        }

        private IEnumerable<global::Autodesk.Revit.DB.PlanarFace> GetPlanarFaces(global::Autodesk.Revit.DB.Document document, global::Autodesk.Revit.DB.GeometryInstance geometryInstance, string subTypeName)
        {
            // An empty list is returned when there is no symbol geometry or no matching solid, so
            // callers can enumerate without a null check.
            IEnumerable<global::Autodesk.Revit.DB.PlanarFace> result = new List<global::Autodesk.Revit.DB.PlanarFace>(0);
            global::Autodesk.Revit.DB.GeometryElement symbolGeometry = geometryInstance.GetSymbolGeometry();
            if (symbolGeometry != null)
            {
                global::Autodesk.Revit.DB.Solid solid = GetSubCategorySolid(document, symbolGeometry, subTypeName);
                if (solid != null)
                {
                    result = GetUniqueMaterialFaces(solid);
                }
            }
            return result;
        }
    }
}
