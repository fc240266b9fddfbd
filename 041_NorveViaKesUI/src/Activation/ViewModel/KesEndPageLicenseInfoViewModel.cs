/*
 * Shows one license on the activation end page, with its fields set once in the constructor from
 * the end-page parameters. The date, expiration and progress details are shown only for an active
 * cell. The command button is hidden when KSVLA is available. Its command opens the account page
 * whether the license is valid or not.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.ViewModel;
using NorveVia.Kes.UI.Licensing.ViewModel.Hints;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.Kes.UI.Licensing.ViewModel.Trace;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kes.UI.Activation.ViewModel
{
    public sealed partial class KesEndPageLicenseInfoViewModel : KesLicenseInfoViewModelBase
    {
        private readonly LicenseCell _licenseCell;

        public KesEndPageLicenseInfoViewModel(
            KesActivationEndPageParameters kesActivationEndPageParameters,
            IViewNavigator viewNavigator,
            IEnumerable<BaseLicensePropertyInfo> licenseProperties,
            IEnumerable<IKesLicenseHint> licenseHints,
            IKsvlaAvailabilityService ksvlaAvailabilityService,
            Func<CheckInfoT, IKsvlaLicenseService> ksvlaLicenseServiceFactory)
            : base(Guard.EnsureArgumentIsNotNull(kesActivationEndPageParameters).CheckInfo, licenseProperties, licenseHints, string.Empty, ksvlaAvailabilityService, ksvlaLicenseServiceFactory)
        {
            // viewNavigator is not stored, but the LicenseCommand lambda captures it, so it must
            // be non-null before that closure is built.
            Guard.ArgumentIsNotNull(viewNavigator);

            var checkInfo = Guard.EnsureArgumentIsNotNull(kesActivationEndPageParameters.CheckInfo);

            _licenseCell = kesActivationEndPageParameters.LicenseCell;
            // These four flags need both conditions. For a reserved cell all four stay false,
            // whatever the check info says.
            ShouldShowDaysTillExpiration = _licenseCell == LicenseCell.Active && checkInfo.ShouldShowDaysTillExpiration();
            ShouldShowSubscriptionExpirationDate = _licenseCell == LicenseCell.Active && checkInfo.ShouldShowSubscriptionExpirationDate();
            ShouldShowLicenseProgress = _licenseCell == LicenseCell.Active && checkInfo.ShouldShowLicenseProgress();
            ShouldShowLicensePeriod = _licenseCell == LicenseCell.Active && checkInfo.ShouldShowLicensePeriod();
            // IsKsvlaAvailable is read after the base constructor has run, so it reflects the
            // KSVLA availability service passed to the base.
            ShouldShowLicenseCommandButton = !IsKsvlaAvailable;
            IsPrimary = kesActivationEndPageParameters.IsPrimary;
            // Only the command type depends on validity: GoToMyData for a valid license, Activate
            // otherwise. Both types run the same account-page navigation with an empty purchase
            // scenario.
            LicenseCommand = new KesLicenseCommand(checkInfo.IsValid() ? KesLicenseCommandType.GoToMyData : KesLicenseCommandType.Activate,
                new DelegateCommand(() => viewNavigator.ShowAccountPage(EmptyPurchaseScenario.Instance)));
        }

        /// <summary>
        /// Only a Reserved cell maps to Reserve. Every other cell value is reported as Active.
        /// </summary>
        public override KesLicenseInfoType Type => _licenseCell == LicenseCell.Reserved ? KesLicenseInfoType.Reserve : KesLicenseInfoType.Active;

        public override bool IsPrimary { get; }
    }
}
