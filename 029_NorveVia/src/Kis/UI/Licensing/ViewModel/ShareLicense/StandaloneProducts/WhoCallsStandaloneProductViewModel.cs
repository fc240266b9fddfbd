/*
 * Presents the WhoCalls product in the standalone products list. Its only behavior is
 * DownloadCommand, which navigates to the WhoCalls view with the empty purchase scenario. It
 * watches no service, so its installed state is never changed here.
 */
using JetBrains.Annotations;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Behaviors;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts
{
    public sealed class WhoCallsStandaloneProductViewModel : BaseStandaloneProductViewModel, IStandaloneProductBehavior
    {
        public WhoCallsStandaloneProductViewModel([NotNull] System.Type parentViewType,
                                                  [NotNull] ViewNavigator viewNavigator)
            : base(parentViewType)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            DownloadCommand = new DelegateCommand(() =>
                                                  {
                                                      viewNavigator.ShowWhoCalls(EmptyPurchaseScenario.Instance);
                                                  });
        }

        /// <summary>
        /// Left empty because this product has no subscriptions to start or stop, but the list view
        /// model still calls both methods on every product.
        /// </summary>
        public override void Activate()
        {
            
        }

        public override void Deactivate()
        {
            
        }
    }
}
