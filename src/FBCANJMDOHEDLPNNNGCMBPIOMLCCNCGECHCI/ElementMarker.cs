using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Melvemex.MiriNor.Shared.Revit.BL.General.SafeDocument;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;
using Melvemex.Shared.InterfaceLayer;
using System.Collections.Generic;
using System.Linq;

using MAMNALBDIJHFHNLFINAKGLKOIINJEAHPJFPP = DorriZo.Revit.Shared.General.Selection.SelectionWrapper;

namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    /// <summary>
    /// Maps list item ids to model element ids so items can be selected and zoomed to, and the
    /// current selection can be mapped back to items.
    /// </summary>
    public class ElementMarker: IElementMarker
    {
		// Reference to the Revit document.
        private SafeDocument m_safeDocument;
		
		// Übersicht der Item ids, mit zugehörige Element id.
        private Dictionary<int, int> m_itemElementIds;
		
		
        public ElementMarker(Autodesk.Revit.UI.UIDocument oDoc)
        {
            m_itemElementIds = new Dictionary<int, int>();
			// Create a new SafeDocument object and initialize it with the provided UI document.
            m_safeDocument = new SafeDocument(oDoc);
        }

        /// <summary>
        /// A repeated item id overwrites its earlier element id instead of throwing.
        /// </summary>
        public void SetElementId(int n, int nTo)
        {
            if (!m_itemElementIds.ContainsKey(n))
            {
                m_itemElementIds.Add(n, nTo);
            }
            else
            {
                m_itemElementIds[n] = nTo;
            }

        }

        public void ZoomAndHighlightElements(int[] keys, int nOption)
        {
			// Check if the UIDocument is not null; if it is, return early.
            if (m_safeDocument.UIDocument == null)
                return;

            var keysList = new List<int>(keys);

			// Create a list to store the element ids for highlighting
            var elementIds = new List<ElementId>();
			
			// Check if there are any keys to process.
            if (keysList.Count > 0)
            {
                Autodesk.Revit.DB.Document doc = m_safeDocument.UIDocument.Document;
				// Iterate through each key in the list.
                foreach (int key in keysList)
                {
                    // nKey starts as the key itself, so a key that is already a valid element id
                    // is used directly.
                    int nKey = key;
                    Element oElement = doc.GetElement(new ElementId(nKey));
					
					// If the element already exists in the document, add it to the element list.
                    if (oElement != null || m_itemElementIds.TryGetValue(key, out nKey))
                    {
						// Add the element id to the element list using the key value from the dictionary.
                        elementIds.Add(new ElementId(nKey));
                    }
                }
				
                // Runs even when no id was found, which then leaves the selection unchanged.
                ZoomViaActiveView(elementIds, nOption, m_safeDocument.UIDocument);
            }
        }

		// Zooms and highlights the elements in the current active view based on the provided elements and option.
        public static void ZoomViaActiveView(List<ElementId> oElemIds, int nOption, UIDocument uidoc)
        {
			// Check if the list of element ids is not empty.
            if (oElemIds.Count > 0)
            {
                List<Element> elements = new List<Element>();
                var oValidElementIds = new List<ElementId>();

                // Filter valid elements
                foreach (var oId in oElemIds)
                {
                    // Ids may name deleted elements; only those that still resolve are selected or
                    // shown.
                    var oElem = uidoc.Document.GetElement(oId);
                    if (oElem != null)
                    {
                        oValidElementIds.Add(oId);
                        elements.Add(oElem);
                    }
                }

                // Update selection and show elements if needed
                uidoc.Selection.SetElementIds(elements.Select(x => x.Id).ToList());

                // Only option 1 zooms the view; any other value just selects.
                if (nOption == 1 && oValidElementIds.Count > 0)
                {
                    uidoc.ShowElements(oValidElementIds);
                }
            }
        }

        // Retrieves the IDs of the selected elements.
        public void GetSelectedElementIds(out int[] ids)
        {
            // ids stays null, not empty, when there is no document or no selection.
            ids = null;
			
            if (m_safeDocument.UIDocument == null)
                return;
			
            var selection = new MAMNALBDIJHFHNLFINAKGLKOIINJEAHPJFPP(m_safeDocument.UIDocument, true);
			
            var selectedIds = selection.GetElementIds();
			
            if (selectedIds == null || selectedIds.Count == 0)
                return;

            var validIds = new List<int>();
			// Iterate through the selected element ids
            foreach (ElementId oElementId in selectedIds)
            {
				// Iterate through the trace table and check if the selected element id is in the table by the value behind the item id.
                foreach (var trace in m_itemElementIds)
                {
                    // Several items may map to the same element, so one selected element can yield
                    // several item ids.
                    if (trace.Value == oElementId.IntegerValue)
                    {
                        validIds.Add(trace.Key);
                    }
                }
            }

            ids = validIds.ToArray();
        }
    }
}
