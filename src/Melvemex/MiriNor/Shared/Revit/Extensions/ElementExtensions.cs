/*
 * Extension methods on a Revit element that read and write its parameters (area, mark, or one
 * chosen by an identification), store keyed strings in its extended data, and find related
 * elements such as tags, level, owner view, type and solid faces. Every setter does its document
 * change inside a delegate handed to TransactionHelper.Do, along with the element's document and
 * the caller's NewTransaction; getters read directly. Extended data is string-valued, so element
 * ids are stored as their integer values and lists of ids are comma-joined.
 */
using Autodesk.Revit.DB;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melvemex.MiriNor.Shared.Revit.Extensions
{
    public static class ElementExtensions
    {
        /// <summary>
        /// The as-cast yields null whenever the element's location is not a LocationPoint, so
        /// callers must handle null.
        /// </summary>
        public static LocationPoint GetLocationPoint(this Autodesk.Revit.DB.Element element)
        {
            return element.Location as LocationPoint;
        }

        /// <summary>
        /// <para>Gets a parameter from an element by using a parameter identification.</para>
        /// <para>BuiltIn parameters are accessed by Autodesk.Revit.DB.BuiltInParameter,<br />
        /// shared parameters by guid, all others by name.<br />
        /// There is no check whether the parameter is available.</para>
        /// </summary>
        public static Autodesk.Revit.DB.Parameter GetParameter(this Autodesk.Revit.DB.Element element, ParameterIdentification identification)
        {
            // The checks run in a fixed order: built-in wins over shared, and shared over by-name.
            // If none of the three flags is set, null is returned.
            Autodesk.Revit.DB.Parameter result = null;

            if (identification.IsBuiltIn)
            {
                result = element.get_Parameter(identification.BuiltInParameter);
            }
            else if (identification.IsShared)
            {
                // This goes to the SharedParameter overload below, which looks the parameter up by
                // its Guid.
                result = element.GetParameter(identification.SharedParameter);
            }
            else if (identification.IsByName)
            {
                result = element.LookupParameter(identification.Name);
            }

            return result;
        }
        public static Autodesk.Revit.DB.Parameter GetParameter(this Autodesk.Revit.DB.Element element, SharedParameter identification)
        {
            // Guards against a null shared parameter before its Guid is read.
            Assert.NotNull(identification);

            return element.get_Parameter(identification.Guid);
        }


        public static Autodesk.Revit.DB.Parameter GetAreaParameter(this Autodesk.Revit.DB.Element element)
        {
            // Returns null when the element has no computed host area. HasAreaParameter relies on
            // that null.
            return element.get_Parameter(BuiltInParameter.HOST_AREA_COMPUTED);
        }

        public static bool HasAreaParameter(this Autodesk.Revit.DB.Element element)
        {
            return element.GetAreaParameter() != null;
        }

        /// <summary>
        /// returns square metres
        /// </summary>
        public static double? GetArea(this Autodesk.Revit.DB.Element element)
        {
            // Null means the element has no area parameter, which is kept distinct from an area of
            // zero. The stored value is converted from square feet to square metres before it is
            // returned.
            double? area = null;
            var parameter = element.GetAreaParameter();
            if (parameter != null)
            {
                Assert.True(Autodesk.Revit.DB.StorageType.Double == parameter.StorageType);
                area   = parameter.AsDouble();
                area = Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.SquareFeetToSquareMeter(area.Value);
            }
            return area;
        }

        public static void SetArea(this Autodesk.Revit.DB.Element element, double area, NewTransaction transaction)
        {
            // The value is converted from square metres to square feet once, before the
            // transaction. Only the lookup and the Set call run inside the delegate.
            area = Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.SquareMeterToSquareFeet(area);

            TransactionHelper.Do(
                element.Document,
                transaction,
                delegate()
                {
                    var parameter = element.GetAreaParameter();
                    Assert.NotNull(parameter);

                    Assert.True(Autodesk.Revit.DB.StorageType.Double == parameter.StorageType);

                    parameter.Set(area);
                }
                );
        }

        public static Autodesk.Revit.DB.Parameter GetMarkParameter(this Autodesk.Revit.DB.Element element)
        {
            return element.get_Parameter(BuiltInParameter.ALL_MODEL_MARK);
        }

        public static bool HasMarkParameter(this Autodesk.Revit.DB.Element element)
        {
            return element.GetMarkParameter() != null;
        }

        public static bool? IsAMark(this Autodesk.Revit.DB.Element element)
        {
            // Stays null only when the element has no mark parameter. For example, "3" and "-1"
            // give true, while "0", "abc" and an empty mark give false.
            bool? result = null;
            var parameter = element.GetMarkParameter();

            if (parameter != null)
            {
                Assert.True(Autodesk.Revit.DB.StorageType.String == parameter.StorageType);

                // The mark is text. Any non-zero integer in it reads as true, any other text as
                // false. The setter writes 1 for true and 0 for false.
                result = int.TryParse(parameter.AsString(), out int mark) && Convert.ToBoolean(mark);
            }
            return result;
        }

        public static void SetIsAMark(this Autodesk.Revit.DB.Element element, bool value, NewTransaction transaction)
        {
            TransactionHelper.Do(
                element.Document,
                transaction,
                delegate()
                {
                    var parameter = element.GetMarkParameter();
                    Assert.NotNull(parameter);

                    Assert.True(Autodesk.Revit.DB.StorageType.String == parameter.StorageType);

                    // Convert.ToInt32(true) is 1 and false is 0, so the mark becomes "1" or "0".
                    // IsAMark reads either form back.
                    parameter.Set(Convert.ToInt32(value).ToString());
                }
                );
        }

        /// <summary>
        /// Gets or creates the element's extended data, replaces its DTO, and writes it back to the
        /// element. All three steps happen inside the transaction delegate.
        /// </summary>
        public static void SetExtendedData(this Autodesk.Revit.DB.Element element, DTO dto, NewTransaction transaction)
        {
            TransactionHelper.Do(
                element.Document,
                transaction,
                delegate()
                {
                    var extendedData = element.GetOrCreateExtendedData();
                    extendedData.DTO = dto;
                    element.SetExtendedData(extendedData);
                }
                );
        }

        public static Autodesk.Revit.DB.TransactionStatus SetExtendedData(
            this Autodesk.Revit.DB.Element element, 
            string key,
            string value,
            NewTransaction transaction)
        {
            // Uninitialized is returned when the new value equals the stored one, because then no
            // transaction is run.
            var result = TransactionStatus.Uninitialized;

            var extendedData = element.GetOrCreateExtendedData();
            string extendedDataValue = null;

            if (extendedData != null)
            {
                // A missing key leaves extendedDataValue null.
                extendedData.Data.TryGetValue(key, out extendedDataValue);
            }

            // An ordinal comparison in which null equals null. So setting null on a key that is
            // absent writes nothing, and rewriting an identical value also writes nothing.
            if (!string.Equals(value, extendedDataValue))
            {
                // The in-memory dictionary is updated before the transaction. Only the write-back
                // to the element happens inside it.
                extendedData[key] = value;

                result = TransactionHelper.Do(
                    element.Document,
                    transaction,
                    delegate()
                    {
                        element.SetExtendedData(extendedData);
                    }
                    );
            }

            return result;

        }

        public static Autodesk.Revit.DB.ElementId GetExtendedDataElementId(this Autodesk.Revit.DB.Element element, string key)
        {
            return element.GetExtendedData().GetElementId(key);
        }

        public static void SetExtendedDataElementId(
            this Autodesk.Revit.DB.Element element,
            string key,
            Autodesk.Revit.DB.ElementId value,
            NewTransaction transaction)
        {
            // The id is stored as its decimal integer value, e.g. an id of 12345 becomes "12345".
            // GetExtendedDataElementId reads it back from the same key.
            SetExtendedData(element, key, value.IntegerValue.ToString(), transaction);
        }

        public static IEnumerable<Autodesk.Revit.DB.ElementId> GetExtendedDataElementIds(this Autodesk.Revit.DB.Element element, string key)
        {
            return element.GetExtendedData().GetElementIds(key);
        }

        public static void SetExtendedDataElementIds(
            this Autodesk.Revit.DB.Element element,
            string key,
            IEnumerable<Autodesk.Revit.DB.ElementId> value,
            NewTransaction transaction)
        {
            // Ids are joined with commas, e.g. ids 5 and 17 become "5,17". An empty sequence
            // stores an empty string.
            SetExtendedData(element, key, string.Join(",", value.Select(item => item.IntegerValue.ToString())), transaction);
        }

        /// <summary>
        /// For the CAD form, a wall named Basic with id 42 gives
        /// "[Type=Wall][Name=Basic][Id=42][Mark=];". The user-friendly form ends with a newline.
        /// Any other description type returns an empty string.
        /// </summary>
        public static string GetDescription(this Autodesk.Revit.DB.Element element, ElementDescriptionType type)
        {
            string result = string.Empty;

            var typeName = element.GetType().Name;
            var name = element.Name;
            var id = element.Id.IntegerValue.ToString();
            string mark = string.Empty;

            // Only family instances supply a mark here. Every other element leaves the mark empty.
            if (element is FamilyInstance)
            {
                var familyInstance = (FamilyInstance)element;
                mark = familyInstance.GetMark();
            }

            if (type == ElementDescriptionType.CADParsable)
            {
                result = "[Type=" + typeName + "]";
                result += "[Name=" + name + "]";
                result += "[Id=" + id + "]";
                result += "[Mark=" + mark + "]";
                result += ";";
            }
            else if (type == ElementDescriptionType.UserFriendly)
            {
                result = typeName + " 'Name=" + name + "', 'Id=" + id + "'\n";
            }
            return result;
        }

        /// <summary>
        /// Returns an empty list, never null, when either the element or the view is null. Only
        /// tags owned by the given view are searched, and a tag matches when its local tagged
        /// element id equals this element's id.
        /// </summary>
        public static List<IndependentTag> GetAttachedTags(this Autodesk.Revit.DB.Element element, Autodesk.Revit.DB.View view)
        {
            List<IndependentTag> result = new List<IndependentTag>();

            if (element != null &&
                view != null)
            {
                result = view.GetOwnedElements<IndependentTag>().Where(item => item.TaggedLocalElementId == element.Id).ToList();
            }
            return result;
        }

        /// <summary>
        /// Not declared with this, so it must be called as a static method. Returns null when
        /// LevelId does not resolve to a Level.
        /// </summary>
        public static Autodesk.Revit.DB.Level GetLevel(Autodesk.Revit.DB.Element element)
        {
            return element.Document.GetElement(element.LevelId) as Autodesk.Revit.DB.Level;
        }

        public static View GetOwnerView(this Autodesk.Revit.DB.Element element)
        {
            var ownerViewId = element.OwnerViewId;
            // An invalid owner view id means the element is not view-specific, so no lookup is
            // attempted.
            if (ownerViewId.IsNullOrInvalid())
            {
                return null;
            }

            return element.Document.GetElement(ownerViewId) as Autodesk.Revit.DB.View;
        }

        public static List<Autodesk.Revit.DB.Face> GetFaces(this Autodesk.Revit.DB.Element element)
        {
            var faces = new List<Autodesk.Revit.DB.Face>();

            var options = new Autodesk.Revit.DB.Options();
            // References are computed so that the returned faces carry references that can be used
            // for dimensions or tags.
            options.ComputeReferences = true;

            var geometryElement = element.get_Geometry(options);

            if (geometryElement != null)
            {
                // Collects faces from top-level solids and from solids one level down in each
                // GeometryInstance. Deeper nesting and non-solid objects such as curves are
                // skipped.
                foreach (var geometryObject in geometryElement)
                {
                    var solid = geometryObject as Solid;
                    if (solid != null)
                    {
                        foreach (Autodesk.Revit.DB.Face face in solid.Faces)
                        {
                            faces.Add(face);
                        }
                    }

                    var geometryInstance = geometryObject as GeometryInstance;
                    if (geometryInstance != null)
                    {
                        // SymbolGeometry is expressed in the family symbol's coordinate system,
                        // not transformed to the instance's position in the model.
                        foreach (var geometryObj in geometryInstance.SymbolGeometry)
                        {
                            var solidEl = geometryObj as Solid;
                            if (solidEl != null)
                            {
                                foreach (Autodesk.Revit.DB.Face face in solidEl.Faces)
                                {
                                    faces.Add(face);
                                }
                            }
                        }
                    }
                }
            }

            return faces;
        }

        /// <summary>
        /// Returns null when the element has no valid type id, or when the id does not resolve to
        /// an ElementType.
        /// </summary>
        public static ElementType GetElementType(this Autodesk.Revit.DB.Element element)
        {
            Assert.NotNull(element);

            var typeId = element.GetTypeId();

            if (typeId.IsNullOrInvalid())
            {
                return null;
            }
            return element.Document.GetElement(typeId) as ElementType;
        }
    }
}
