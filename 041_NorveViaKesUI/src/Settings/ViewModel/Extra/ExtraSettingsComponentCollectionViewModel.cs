using NorveVia.Kes.UI.Services.StandaloneMode;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System.Collections.ObjectModel;

namespace NorveVia.Kes.UI.Settings.ViewModel.Extra
{
    /// <summary>
    /// Description and navigation commands to all additional components of KES settings.
    /// </summary>
    public sealed class ExtraSettingsComponentCollectionViewModel : BaseViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtraSettingsComponentCollectionViewModel"/> class.
        /// </summary>
        /// <param name="kesViewNavigator"> Navigator between KESu tabs.</param>
        /// <param name="standaloneModeProvider"> Provider for get is KESu standalone.</param>
        /// <param name="productFeatureProvider"> Provider for get installed functions.</param>
        public ExtraSettingsComponentCollectionViewModel(
            KesViewNavigator kesViewNavigator,
            StandaloneModeProvider standaloneModeProvider,
            IProductFeatureProvider productFeatureProvider)
        {
            Guard.ArgumentIsNotNull(kesViewNavigator);
            Guard.ArgumentIsNotNull(standaloneModeProvider);
            Guard.ArgumentIsNotNull(productFeatureProvider);

            // The order of this list is the order in which the tabs appear.
            OtherSettingsComponents = new ObservableCollection<BaseViewModel>
            {
                new ExtraSettingsComponent(kesViewNavigator, ExtraSettingsComponentId.General, standaloneModeProvider.IsStandalone),
                new ExtraSettingsComponent(kesViewNavigator, ExtraSettingsComponentId.Network),
                new ExtraSettingsComponent(kesViewNavigator, ExtraSettingsComponentId.ThreatsAndExclusions, standaloneModeProvider.IsStandalone),
                new ExtraSettingsComponent(
                    kesViewNavigator,
                    ExtraSettingsComponentId.Reports,
                    standaloneModeProvider.IsStandalone || !productFeatureProvider.IsProductFeatureInstalled(KesProductFeatures.FileThreatProtectionFeature)),
                new ExtraSettingsComponent(kesViewNavigator, ExtraSettingsComponentId.Interface),
                new ExtraSettingsComponent(kesViewNavigator, ExtraSettingsComponentId.SettingsManagement),
            };
        }

        /// <summary>
        /// KES settings tabs.
        /// </summary>
        public ObservableCollection<BaseViewModel> OtherSettingsComponents { get; }
    }
}
