/*
 * Describes one menu entry for binding: title, icon, command, selection and check flags, a
 * Priority, and an optional list of child entries kept sorted.
 */
using Melvemex.Apps.PresentationFramework.MVVM;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    public class SubmenuViewModel : BaseViewModel
    {
        private string _icon;
        private bool _isSelected;
        private List<SubmenuViewModel> _submenuItems;
        private string _title;

        public ICommand Command { get; set; }

        public string Icon
        {
            get => _icon;
            set
            {
                _icon = value;
                RaisePropertyChanged();
            }
        }
        public bool IsCheckable { get; set; }
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                RaisePropertyChanged();
            }
        }
        public bool IsSeparator { get; set; }
        /// <summary>
        /// Lower values sort earlier among siblings, both here and in SpoutViewModel's menu list.
        /// </summary>
        public int Priority { get; set; }
        public List<SubmenuViewModel> SubmenuItems
        {
            get => _submenuItems;
            set
            {
                // Orders children by Priority ascending, ties broken by Title, into a new list, so
                // entries with Priority 1 come before 2 whatever their titles; null stays null.
                _submenuItems = value?.OrderBy(item => item.Priority)
                                      .ThenBy(item => item.Title)
                                      .ToList();
            }
        }
        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                RaisePropertyChanged();
            }
        }
    }
}
