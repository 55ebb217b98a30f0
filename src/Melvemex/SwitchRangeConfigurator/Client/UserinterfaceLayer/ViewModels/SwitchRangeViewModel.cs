/*
 * Keeps a collection of gang view models together with a layout orientation that starts as
 * horizontal. A derived flag locks the layout to horizontal. It is re-announced whenever the
 * collection changes or the orientation is assigned, until RemoveEvents detaches the collection
 * handler.
 */
using EncodedStrings;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    public class SwitchRangeViewModel : BaseCollectionViewModel<GangViewModel>
    {
        private ElementOrientations _orientation;

        public SwitchRangeViewModel()
        {
            Protection.RuntimeGuard.Initialize();
            _orientation = ElementOrientations.Horizontal;
            Items.CollectionChanged += Items_CollectionChanged;
        }

        /// <summary>
        /// True for a single item whatever the orientation; for example, two items in vertical
        /// orientation give false, and one vertical item gives true.
        /// </summary>
        public bool KeepHorizontalOrientation => Items.Count == 1 || Orientation == ElementOrientations.Horizontal;

        public ElementOrientations Orientation
        {
            get => _orientation;

            set
            {
                // There is no equality check, so every assignment raises both notifications,
                // including the one for the derived flag.
                _orientation = value;
                RaisePropertyChanged(StringTable.Decode(4820));
                RaisePropertyChanged(StringTable.Decode(6620));
            }
        }

        /// <summary>
        /// Undoes the constructor's subscription, after which collection changes no longer raise
        /// notifications from this view model.
        /// </summary>
        public void RemoveEvents()
        {
            Items.CollectionChanged -= Items_CollectionChanged;
        }

        private void Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // The item count feeds KeepHorizontalOrientation, so every add, remove or reset raises
            // a change notification again.
            RaisePropertyChanged(StringTable.Decode(6620));
        }
    }
}
