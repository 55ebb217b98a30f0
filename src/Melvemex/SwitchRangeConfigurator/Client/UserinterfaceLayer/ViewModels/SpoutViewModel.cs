/*
 * Binds the spout state of one position: four side flags, a fixed flag and the chosen spout, plus
 * the menu entries offering spouts. HasSpout is derived as IsFix or a chosen spout, recomputed
 * whenever either changes, and choosing a spout ticks the menu entry whose SpoutId matches it and
 * clears the rest. Each notifying setter raises PropertyChanged with its own name.
 */
using Melvemex.Apps.PresentationFramework.MVVM;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    public class SpoutViewModel : INotifyPropertyChanged
    {
        public SpoutViewModel()
        {
            _spoutMenuItemViewModels = new List<SpoutMenuItemViewModel>();
        }

        private bool _bottom;
        private DTOSpout _currentSpout;
        private bool _hasSpout;
        private bool _isFix;
        private bool _left;
        private bool _right;
        private List<SpoutMenuItemViewModel> _spoutMenuItemViewModels;
        private bool _top;

        public bool Bottom
        {
            get => _bottom;
            set
            {
                _bottom = value;
                RaisePropertyChanged();
            }
        }

        public DTOSpout CurrentSpout
        {
            get => _currentSpout;
            set
            {
                _currentSpout = value;
                RaisePropertyChanged();
                // Both this setter and IsFix recompute this, so a value assigned straight to
                // HasSpout lasts only until the next change of either.
                HasSpout = _isFix || _currentSpout != null;
                // The selection only reaches entries present now, so set the menu list before the
                // spout; a null spout clears every entry, as no int SpoutId equals null.
                SpoutMenuItemViewModels.ForEach(item => item.IsSelected = item.SpoutId == _currentSpout?.Id);
            }
        }

        /// <summary>
        /// Plain auto-property: changing it raises no notification.
        /// </summary>
        public int ExtrusionPosition { get; set; }

        public bool HasSpout
        {
            get => _hasSpout;
            set
            {
                _hasSpout = value;
                RaisePropertyChanged();
            }
        }

        public bool IsFix
        {
            get => _isFix;
            set
            {
                _isFix = value;
                RaisePropertyChanged();
                HasSpout = _isFix || _currentSpout != null;
            }
        }

        public bool Left
        {
            get => _left;
            set
            {
                _left = value;
                RaisePropertyChanged();
            }
        }

        public bool Right
        {
            get => _right;
            set
            {
                _right = value;
                RaisePropertyChanged();
            }
        }

        public List<SpoutMenuItemViewModel> SpoutMenuItemViewModels
        {
            get => _spoutMenuItemViewModels;
            set
            {
                // Stores a new list sorted by Priority, ties by Title, so later changes to the
                // caller's list are not seen; null stays null.
                _spoutMenuItemViewModels = value?.OrderBy(item => item.Priority)
                                                 .ThenBy(item => item.Title)
                                                 .ToList();
                RaisePropertyChanged();
            }
        }

        public bool Top
        {
            get => _top;
            set
            {
                _top = value;
                RaisePropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
