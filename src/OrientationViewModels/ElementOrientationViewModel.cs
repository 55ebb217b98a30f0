/*
 * Holds one element orientation together with display text and a visibility flag for binding. The
 * orientation is fixed at construction. Setting the text or the visibility raises a change
 * notification. New instances start out visible.
 */
using Melvemex.Apps.PresentationFramework.MVVM;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Services.BrandingService;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
namespace OrientationViewModels
{
    public class ElementOrientationViewModel : BaseViewModel
    {
        private bool _isVisible;
        private string _text;
        private readonly ElementOrientations _elementOrientation;
        /// <summary>
        /// The text is stored exactly as given, including null.
        /// </summary>
        public ElementOrientationViewModel(ElementOrientations elementOrientation, string text)
        {
            _elementOrientation = elementOrientation;
            Text = text;
            IsVisible = true;
        }
        public ElementOrientations ElementOrientation => _elementOrientation;
        public bool IsVisible { get => _isVisible; set { _isVisible = value; RaisePropertyChanged("dravevio2d836"); } }
        public string Text { get => _text; set { _text = value; RaisePropertyChanged("0c668449"); } }
    }
}
