/*
 * Carries a selection result to event handlers: the selected elements, how the selection was
 * cancelled, and an arbitrary payload, all set once in the constructor and read-only to handlers
 * through private setters.
 */
using System;
using System.Collections.Generic;

using Autodesk.Revit.DB;

using Melvemex.MiriNor.EL.Revit.UL.General;

namespace SpaceSelection.Selection
{
    public class ElementsSelectedEventArgs : EventArgs
    {
        private List<Element> lstElements;
        private CanceledBy canceledBy;
        /// <summary>
        /// Passed through as given; this class never reads or casts it.
        /// </summary>
        private object data;

        public List<Element> LstElements
        {
            get
            {
                return lstElements;
            }

            private set
            {
                lstElements = value;
            }
        }

        public CanceledBy CanceledBy
        {
            get
            {
                return canceledBy;
            }

            private set
            {
                canceledBy = value;
            }
        }

        public object Data
        {
            get
            {
                return data;
            }

            private set
            {
                data = value;
            }
        }

        public ElementsSelectedEventArgs(List<Element> plstElements, CanceledBy pvarCanceledBy, object pvarData)
        {
            // The list is stored by reference, not copied.
            LstElements = plstElements;
            CanceledBy = pvarCanceledBy;
            Data = pvarData;
        }
    }
}
