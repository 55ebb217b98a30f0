/*
 * Starts an interactive placement of an element type and reports each round back through two
 * caller-supplied callbacks. PlaceElementType checks its arguments for null, stores the callbacks
 * in fields, creates and starts a placement object, then subscribes OnPlacementCompleted to its
 * completion event. A round that yields elements starts another round and then runs the finished
 * callback. An empty round unsubscribes the handler and ends the cycle.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    public class ElementTypePlacer : IElementTypePlacer
    {
        #region Declarations

        private readonly UIApplication uiApplication;
        /// <summary>
        /// Both callbacks are read by OnPlacementCompleted, which runs later. A second
        /// PlaceElementType call replaces them for every subscription still attached.
        /// </summary>
        private Action<object, List<Element>> elementsPlacedCallback;
        private Action<object> placementFinishedCallback;

        #endregion
        #region Constructors

        public ElementTypePlacer(
            UIApplication uiApplication)
        {
            if (uiApplication == null)
            {
                throw new ArgumentNullException(nameof(uiApplication));
            }
            this.uiApplication = uiApplication;
        }

        #endregion
        #region Public methods


        public void PlaceElementType(
            ElementType elementType,
            bool option,
            object data,
            Action<object, List<Element>> elementsPlaced,
            Action<object> placementFinished)
        {
            if (elementType == null)
            {
                throw new ArgumentNullException(nameof(elementType));
            }
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }
            if (elementsPlaced == null)
            {
                throw new ArgumentNullException(nameof(elementsPlaced));
            }
            if (placementFinished == null)
            {
                throw new ArgumentNullException(nameof(placementFinished));
            }

            elementsPlacedCallback = elementsPlaced;
            placementFinishedCallback = placementFinished;

            var placement = new DorriZo.cwr_PlaceFamilyExternalEvent(
                uiApplication, elementType, option, data);

            // Placing starts again when a completed round yields elements, before the finished
            // callback runs, so the user places one range after another.
            placement.FindPlaceElement();

            // The handler is subscribed once per call and stays attached across rounds until an
            // empty round removes it.
            placement.EventCompleted += OnPlacementCompleted;
        }

        private void OnPlacementCompleted(
            object sender,
            DorriZo.cwr_PlaceFamilyExternalEventArgs args)
        {
            // This runs on every round, including the empty one that ends placing, so the placed
            // callback can receive an empty list.
            elementsPlacedCallback(
                args.Data,
                args.LstElements);

            DorriZo.cwr_PlaceFamilyExternalEvent placement;

            // The sender is the placement object that raised the event, so the next round and the
            // unsubscription both act on that same object.
            placement = sender as DorriZo.cwr_PlaceFamilyExternalEvent;

            if (args.LstElements.Any())
            {
                placement.FindPlaceElement();

                placementFinishedCallback(args.Data);
                return;
            }

            // A round with no elements placed (the user ended placing) stops listening to the
            // placement.
            placement.EventCompleted -= OnPlacementCompleted;
        }

        #endregion

    }
}
