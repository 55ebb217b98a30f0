/*
 * Lets the user pick Revit spaces or drag a crossing box in the held UI document. Each call builds
 * a fresh selection wrapper from that document and a true flag.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.Collections.Generic;

using MAMNALBDIJHFHNLFINAKGLKOIINJEAHPJFPP = DorriZo.Revit.Shared.General.Selection.SelectionWrapper;

namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    public class SpacePicker
    {
        private UIDocument _uiDocument;

        public SpacePicker(UIDocument uiDocument)
        {
            _uiDocument = uiDocument;
        }

        /// <summary>
        /// Prompts for several elements through SpacePickFilter, then resolves each reference. Only
        /// those that cast to Space are kept, so the list may be empty.
        /// </summary>
        public IList<Space> PickSpaces()
        {
            MAMNALBDIJHFHNLFINAKGLKOIINJEAHPJFPP selection = new MAMNALBDIJHFHNLFINAKGLKOIINJEAHPJFPP(_uiDocument, true);
            IList<Reference> list = selection.PickObjects(ObjectType.Element, new SpacePickFilter());
            List<Space> list2 = new List<Space>();
            foreach (Reference item in list)
            {
                Space space = _uiDocument.Document.GetElement(item) as Space;
                if (space != null)
                {
                    list2.Add(space);
                }
            }
            return list2;
        }

        public Space PickSpace()
        {
            MAMNALBDIJHFHNLFINAKGLKOIINJEAHPJFPP selection = new MAMNALBDIJHFHNLFINAKGLKOIINJEAHPJFPP(_uiDocument, true);
            Reference reference = selection.PickObject(ObjectType.Element, new SpacePickFilter());
            // A null reference yields null. An element that is not a Space also yields null
            // through the as cast.
            if (reference == null)
            {
                return null;
            }
            return _uiDocument.Document.GetElement(reference) as Space;
        }

        public void PickBox(out XYZ min, out XYZ max)
        {
            MAMNALBDIJHFHNLFINAKGLKOIINJEAHPJFPP selection = new MAMNALBDIJHFHNLFINAKGLKOIINJEAHPJFPP(_uiDocument, true);
            // The box is picked in crossing style, with the string passed to the wrapper alongside
            // it.
            PickedBox value = selection.PickBox(PickBoxStyle.Crossing, ".EditBoundary");
            // The out corners come straight from the picked box's Min and Max without reordering.
            min = value.Min;
            max = value.Max;
        }
    }
}
