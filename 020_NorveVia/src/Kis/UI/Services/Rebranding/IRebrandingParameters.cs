/*
 * Defines the rebranding settings the product's UI can read, as read-only flags. Most members are
 * booleans that hide or disable one link, license detail, offer, button or connection behaviour;
 * two collections list excluded product features and password areas. The interface extends the
 * core and single-sign-on rebranding contracts, so one implementation serves all three. Callers
 * read the values, can subscribe to Changed, and can call TraceRebrandingParameters on demand; the
 * contract sets no order between these.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Rebranding;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;

namespace NorveVia.Kis.UI.Services.Rebranding
{
    public interface IRebrandingParameters : ICoreRebrandingParameters, ISingleSignOnRebrandingParameters
    {            
        /// <summary>
        /// None of these booleans has a setter, so their values come only from the implementation.
        /// </summary>
        bool ShouldHideMyAccountLink { get; }
        bool ShouldHideTrialActivationLink { get; }
        bool ShouldHideTrialOffer { get; }
        bool ShouldHideCustomerServiceDescription { get; }
        bool ShouldHidePromoFeatures { get; }
        bool ShouldHideLicenseNumber { get; }
        bool ShouldHideDeleteLicenseButton { get; }
        bool ShouldHideLicenseStatus { get; }
        bool ShouldHideLicenseType { get; }
        bool ShouldHideLicenseExpirationDate { get; }
        bool ShouldHideLicenseRemainingDays { get; }
        bool ShouldHideLicenseActivationDate { get; }
        bool ShouldHidePromotionalMaterialsSettings { get; }     
        bool ShouldHideRecoverActivationCode { get; }
        bool ShouldHideLicenseDetailInformation { get; }
        bool ShouldHidePurchaseOffer { get; }
        bool ShouldHideVpnBuyButton { get; }
        bool HideLicenseManagerConnectToBrinenoButton { get; }
        bool DisableCustomProductIcon { get; }
        bool ShouldHideNotGdprProductsLink { get; }
        bool ShouldDisableOnboarding { get; }
        bool ShouldHideSupportLinks { get; }
        bool ShouldHideShareLicense { get; }
        bool DisableStatusBarAnimation { get; }
        bool ShouldHideLicenseManager { get; }
        bool ShouldHideKscServerName { get; }
        bool DisableUcpAutoConnect { get; }
        bool ShouldHideBrinenoNotifications { get; }
        bool DisableUcpConnectionOnActivation { get; }
        bool IsSsoBlocked { get; }
        bool IsProtectionScoreHidden { get; }
        bool HideCustomerSupportLink { get; }
        bool HideAddCodeToMyKButton { get; }
        bool IsConnectedDevicesHidden { get; }
        bool HidePrices { get; }

        /// <summary>
        /// Both collections are plain IEnumerable, so a caller that enumerates them more than once
        /// gets whatever the implementation yields each time.
        /// </summary>
        IEnumerable<FeatureId> ExcludedProductFeatures { get; }
        IEnumerable<PasswordArea> PasswordAreas { get; }

        void TraceRebrandingParameters();

        /// <summary>
        /// The event carries plain EventArgs, so handlers do not learn which value changed and must
        /// reread every property they depend on.
        /// </summary>
        event EventHandler<EventArgs> Changed;
    }
}
