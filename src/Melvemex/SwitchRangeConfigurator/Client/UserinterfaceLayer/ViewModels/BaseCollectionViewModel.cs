/*
 * Keeps an observable item list and a current item that, while unset, falls back to the first
 * item; setting it notifies, then calls a hook subclasses can override.
 */
using Melvemex.Apps.PresentationFramework.MVVM;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    public abstract class BaseCollectionViewModel<T> : BaseViewModel
    {
        private T _currentItem;

        protected BaseCollectionViewModel()
        {
            Items = new ObservableCollection<T>();
        }

        public T CurrentItem
        {
            get
            {
                // Anything equal to default(T) counts as unset, so null, or 0 when T is int; the
                // fallback is cached without a notification.
                if (object.Equals(_currentItem, default(T)) && Items != null)
                {
                    _currentItem = Items.FirstOrDefault();
                }
                return _currentItem;
            }
            set
            {
                _currentItem = value;
                RaisePropertyChanged();
                OnCurrentItemChanged();
            }
        }

        public ObservableCollection<T> Items { get; set; }

        protected virtual void OnCurrentItemChanged()
        {
        }
    }
}
