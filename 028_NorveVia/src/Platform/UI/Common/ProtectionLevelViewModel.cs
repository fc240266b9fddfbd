/*
 * A view model that exposes the current protection-level state and a command that opens the
 * account page. Both properties read straight from IProtectionLevelProvider, so they hold no copy
 * of their own. When the provider raises ProtectionLevelChanged, change notifications for both are
 * posted to the UI thread, and bindings then read the new values.
 */
namespace NorveVia.Platform.UI.Common
{
    using System;
    using System.Windows;
    using System.Windows.Input;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.UI.Common.Services.Purchase.Scenarios;
    using NorveVia.UI.Core.Events;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Platform.Services;

    public class ProtectionLevelViewModel : BaseViewModel
    {
        private readonly IProtectionLevelProvider _protectionLevel;

        public ProtectionLevelViewModel(IViewNavigator viewNavigator, IProtectionLevelProvider protectionLevel)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            Guard.EnsureArgumentIsNotNull(protectionLevel, nameof(protectionLevel));

            // The account page is opened with the empty purchase scenario.
            OpenLicenseManagerCommand = new DelegateCommand(() => viewNavigator.ShowAccountPage(EmptyPurchaseScenario.Instance));

            this._protectionLevel = protectionLevel;
            this.SubscribeEvents(protectionLevel);
        }

        public bool IsInLimitedState => _protectionLevel.IsInLimitedState;

        /// <summary>
        /// True when the provider reports downgrade mode, no features, or both.
        /// </summary>
        public bool IsDowngradeOrNoFeatures => _protectionLevel.IsDowngradeMode || _protectionLevel.NoFeatures;

        public ICommand OpenLicenseManagerCommand { get; }

        /// <summary>
        /// The provider can raise its event off the UI thread, so the notifications are posted with
        /// InUiAsync.
        /// </summary>
        private void OnProtectionLevelChanged(object sender, EventArgs e)
        {
            this.InUiAsync(() =>
            {
                this.RaisePropertyChanged("IsInLimitedState");
                this.RaisePropertyChanged("IsDowngradeOrNoFeatures");
            });
        }        

        private void SubscribeEvents(IProtectionLevelProvider protectionLevel)
        {
            // The handler is wrapped weakly. The second argument is the removal action the wrapper
            // can use to detach from the provider's event.
            protectionLevel.ProtectionLevelChanged += WeakEventHandler.Wrap<EventHandler>(OnProtectionLevelChanged, h => protectionLevel.ProtectionLevelChanged -= h);
        }
    }
}
