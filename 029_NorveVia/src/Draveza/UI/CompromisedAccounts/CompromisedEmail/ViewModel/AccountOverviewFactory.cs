/*
 * Sorts detected compromised-account data into regular-check and recent-auth kinds by its
 * CheckGroup, decides whether an item may be shown, and builds the matching overview view model.
 * Visibility depends on whether the premium feature is available and on the product type. Each
 * Create method has a one-argument form that passes the stored null list controller, and a
 * two-argument form for callers that supply their own controller. AccountOverviewList uses the
 * two-argument forms with itself as the controller.
 */
using NorveVia.Kis.UI.CompromisedAccounts.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    public sealed class AccountOverviewFactory
    {
        #region Fields

        /// <summary>
        /// Rejected is the group that AccountOverviewList.Remove writes directly onto data it drops
        /// from the regular-check list.
        /// </summary>
        public const UserAccountCheckGroup RemovedCheckGroup = UserAccountCheckGroup.Rejected;

        private readonly CompromisedAccountsCheckerService _checkerService;
        private readonly NullAccountOverviewListController _nullListController;
        private readonly IProductFeaturesProvider _featuresProvider;
        private readonly ProductType _productType;

        #endregion

        public AccountOverviewFactory(
            CompromisedAccountsCheckerService checkerService,
            NullAccountOverviewListController nullListController,
            IProductFeaturesProvider featuresProvider,
            ProductType productType)
        {
            Guard.ArgumentIsNotNull(checkerService);
            Guard.ArgumentIsNotNull(nullListController);
            Guard.ArgumentIsNotNull(featuresProvider);

            _checkerService = checkerService;
            _nullListController = nullListController;
            _featuresProvider = featuresProvider;
            _productType = productType;
        }

        public bool IsRegularCheckAccountData(DetectedCompromisedAccountData data)
        {
            // Both user-requested and locally requested checks count as regular, so data moved
            // from recent auth to FromLocalRequest is treated as a regular check afterwards.
            return data.CheckGroup == UserAccountCheckGroup.ByUserRequest
                || data.CheckGroup == UserAccountCheckGroup.FromLocalRequest;
        }

        public bool IsRecentAuthAccountData(DetectedCompromisedAccountData data)
        {
            return data.CheckGroup == UserAccountCheckGroup.RecentAuth;
        }

        public bool IsAccountDataVisible(DetectedCompromisedAccountData accountData)
        {
            // With the premium feature, every group is visible, including Rejected.
            if (_featuresProvider.IsFeatureAvailable(FeatureId.Feature236_Premium))
            {
                return true;
            }

            // Example without premium: when promo functionality is hidden, only ByUserRequest data
            // shows; otherwise ByUserRequest and RecentAuth show and only FromLocalRequest is
            // hidden.
            if (_productType.ShouldHidePromoFunctionality())
            {
                return accountData.CheckGroup == UserAccountCheckGroup.ByUserRequest;
            }

            return accountData.CheckGroup != UserAccountCheckGroup.FromLocalRequest;
        }

        public AccountOverview CreateAccountOverview(DetectedCompromisedAccountData data)
        {
            // Any group that is not regular gets a recent-auth overview, so Rejected data also
            // lands here.
            AccountOverview vm = IsRegularCheckAccountData(data) ? CreateRegularCheckAccountOverview(data) : CreateRecentAuthAccountOverview(data);
            return vm;
        }

        public RegularCheckAccountOverview CreateRegularCheckAccountOverview(DetectedCompromisedAccountData data)
        {
            // The null controller stands in when the overview is not owned by a list.
            return CreateRegularCheckAccountOverview(data, _nullListController);
        }

        public RegularCheckAccountOverview CreateRegularCheckAccountOverview(DetectedCompromisedAccountData data,
            IAccountOverviewListController controller)
        {
            return new RegularCheckAccountOverview(data, controller, _checkerService);
        }

        public RecentAuthAccountOverview CreateRecentAuthAccountOverview(DetectedCompromisedAccountData data)
        {
            return CreateRecentAuthAccountOverview(data, _nullListController);
        }

        public RecentAuthAccountOverview CreateRecentAuthAccountOverview(DetectedCompromisedAccountData data,
            IRecentAuthAccountOverviewListController controller)
        {
            return new RecentAuthAccountOverview(data, controller);
        }
    }
}
