/*
 * Restricts interactive picks to elements tied to one level and acts as a Revit selection filter.
 * AllowElement tries three sources in order. First is the element's own level, then an MEP curve's
 * reference level, then built-in parameters read by fixed ids.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using System;

namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    public class LevelSelectionFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {

        private Level _level;

        private Document _document;

        public LevelSelectionFilter(Level level, Document document)
        {
            _level = level;

            _document = document;
        }

        /// <summary>
        /// Returns false when the element or the stored level is null. The first branch is taken
        /// when GetLevel yields a level, and then the element's LevelId must equal the stored
        /// level's id.
        /// </summary>
        public bool AllowElement(Element element)
        {
            Level level = element.GetLevel();
            ElementId elementId = element.LevelId;

            if (element != null && _level != null)
            {
                if (level != null)
                {
                    if (elementId == _level.Id)
                    {
                        return true;
                    }
                }
                else if (element is MEPCurve)
                {
                    // Only MEP curves with no level from GetLevel reach this branch, and their
                    // reference level is compared by id.
                    level = (element as MEPCurve).ReferenceLevel;
                    if (level.Id == _level.Id)
                    {
                        return true;
                    }
                }
                else
                {
                    // Parameters are tried in a chain. If the first id is absent, the second is
                    // read. If that one holds the invalid id -1, the third replaces it.
                    Parameter parameter2 = element.get_Parameter((BuiltInParameter)(-1114000));
                    if (parameter2 == null)
                    {
                        parameter2 = element.get_Parameter((BuiltInParameter)(-1001352));
                        if (parameter2 != null && parameter2.AsElementId().IntegerValue == -1)
                        {
                            parameter2 = element.get_Parameter((BuiltInParameter)(-1001365));
                        }
                    }
                    // A parameter value of -1 is accepted as well, so elements whose parameter
                    // holds no level pass for any stored level.
                    if (parameter2 != null && (parameter2.AsElementId() == _level.Id || parameter2.AsElementId().IntegerValue == -1))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            throw new NotImplementedException();
        }
    }
}
