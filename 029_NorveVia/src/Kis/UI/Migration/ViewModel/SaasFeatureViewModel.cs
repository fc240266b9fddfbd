/*
 * Pairs a promo feature with the command that shows its notification, so both can be bound. Only
 * the command is null-checked, and both values stay fixed after construction.
 */
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Migration.ViewModel
{
    public sealed class SaasFeatureViewModel : BaseViewModel
    {
        public SaasFeatureViewModel(PromoFeature feature, ICommand showNotification)
        {
            showNotification.ArgumentIsNotNull();
            Feature = feature;
            ShowNotification = showNotification;
        }

        public PromoFeature Feature { get; private set; }

        public ICommand ShowNotification { get; private set; }
    }
}
