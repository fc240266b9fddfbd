/*
 * Builds Win10ToastData notifications for licensing problems. Each public method picks a string
 * key, a click action and optional named values, then hands them to the CreateToastData or
 * CreateToastDataWithoutBody helpers inherited from ToastBuilderBase. License details are read
 * from the two license-state providers at the moment a method is called, so each toast reflects
 * the license state at build time. Where a method branches on an enum reason, any value not listed
 * falls back to a generic key.
 */
using NorveVia.Kis.UI.Common;
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Extensions;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.TimeConverters;
using NorveVia.UI.Platform.Services.Toasts;
using NorveVia.UI.Platform.Toasts;

namespace NorveVia.Kis.UI.Balloons.Toasts.Builders {
    public sealed class ProductStateLicensingToastBuilder : ToastBuilderBase {
        readonly ProductType _productType;
        readonly ActiveLicenseStateProvider _activeLicenseStateProvider;
        readonly EkaActiveLicenseStateProvider _licenseStateProvider;
        /// <summary>
        /// Holds the factory given to the constructor; it runs only on the first Value access, and
        /// every later toast reuses that same provider instance.
        /// </summary>
        readonly Lazy<IProductNameProvider> _productNameProvider;

        public ProductStateLicensingToastBuilder(ProductType productType,
            ActiveLicenseStateProvider activeLicenseStateProvider,
            EkaActiveLicenseStateProvider licenseStateProvider,
            ProductEnvironment productEnvironment,
            Func<IProductNameProvider> productNameProvider)
        {
            Guard.ArgumentIsNotNull(activeLicenseStateProvider, nameof(activeLicenseStateProvider));
            Guard.ArgumentIsNotNull(licenseStateProvider, nameof(licenseStateProvider));
            Guard.ArgumentIsNotNull(productEnvironment, nameof(productEnvironment));
            Guard.ArgumentIsNotNull(productNameProvider, nameof(productNameProvider));

            // Wrapping the factory means building this object never creates the product name
            // provider; only toasts that need a ProductName value trigger it.
            _productNameProvider = new Lazy<IProductNameProvider>(productNameProvider);
            _productType = productType;
            _activeLicenseStateProvider = activeLicenseStateProvider;
            _licenseStateProvider = licenseStateProvider;
        }

        /// <summary>
        /// The dictionary pairs the name ProductName with the current product name, looked up each
        /// time this toast is built.
        /// </summary>
        public Win10ToastData CreateNoLicenseToast() => CreateToastData("NoLicense", ToastAction.ActivateLicense, null, new Dictionary<string, string> {
            {"ProductName", _productNameProvider.Value.GetProductName()}
        });

        /// <summary>
        /// Only ProductARVersion, AntitheftNotSupported and VerifyError get a toast with a body;
        /// every other reason uses the body-less helper. Either way the key is the enum member's
        /// name, e.g. LicenseBlockReason.VerifyError gives the key "VerifyError".
        /// </summary>
        public Win10ToastData CreateLicenseBlockedToast() =>
            _activeLicenseStateProvider.LicenseBlockReason switch 
            {
                LicenseBlockReason.ProductARVersion
                    or LicenseBlockReason.AntitheftNotSupported
                    or LicenseBlockReason.VerifyError => CreateToastData(_activeLicenseStateProvider.LicenseBlockReason.ToString(), ToastAction.OpenLicensePage),
                _ => CreateToastDataWithoutBody(_activeLicenseStateProvider.LicenseBlockReason.ToString(), ToastAction.OpenLicensePage)
            };

        public Win10ToastData CreateLicenseBlockedToast(BlockedLicenseBalloonData data) {
            // Traces the incoming reason before branching, so the log shows it whichever key is
            // chosen.
            ToastTracer.TraceInformation($"toast for BlockedLicenseBalloonData: BrinenoUnboundReason = {data.BrinenoUnboundReason}");

            // A default (zero) BrinenoUnboundReason means no unbind reason was given. That case falls
            // through to the generic key, even for subscription-term licenses.
            if (_activeLicenseStateProvider.IsSubscriptionTerm
                && data.BrinenoUnboundReason != default(BrinenoUnboundReason))
            {
                // The key joins the converted key type and the converted reason with an
                // underscore, and this path never adds a body.
                var toast = $"{data.KeyType.ConvertToSaasLicenseType()}_{data.BrinenoUnboundReason.ConvertToReason()}";
                return CreateToastDataWithoutBody(toast, ToastAction.OpenLicensePage);
            }

            // Builds the key from the common license type plus "Blocked": upKeyTypeFree gives
            // "FreeLicenseBlocked", either subscription type gives "SubscriptionBlocked", and an
            // unlisted type gives "LicenseBlocked".
            var toastType = $"{ConvertToCommonLicenseType(data.KeyType)}Blocked";
            return CreateToastData(toastType, ToastAction.OpenLicensePage);
        }

        public Win10ToastData CreateLicenseLimitedToast() => CreateToastData("LicenseLimited", ToastAction.OpenLicensePage, null, new Dictionary<string, string> {
            {"ProductName", _productNameProvider.Value.GetProductName()}
        }, true);

        /// <summary>
        /// The remaining day count comes from the Eka provider, not the active-license provider,
        /// and is turned into a string with ToString.
        /// </summary>
        public Win10ToastData CreateLicenseIsTrialToast() => CreateToastData("LicenseIsTrial", ToastAction.OpenLicensePage, null, new Dictionary<string, string> {
            {"ProductName", _productNameProvider.Value.GetProductName()},
            {"LicenseRemainingDaysCount", _licenseStateProvider.RemainingDaysCount.ToString()}
        });

        public Win10ToastData CreateSubscriptionUpdateFailedToast() => CreateToastData("SubscriptionUpdateFailed", ToastAction.OpenLicensePage);

        public Win10ToastData CreateSubscriptionSuspendedToast() {
            // Date format keeps only the date part of the expiration value; a fresh converter is
            // made on every call.
            var converter = new DateTimeConverter {
                Format = DateTimeConverterFormat.Date
            };

            return CreateToastData("SubscriptionSuspended",
                ToastAction.OpenLicensePage,
                new Dictionary<string, string> {
                    { "ExpirationDate", converter.Convert(_licenseStateProvider.LicenseExpirationDate).ProvideConstantStringValue() }
                });
        }

        /// <summary>
        /// The three license notification toasts differ only in key; all are body-less, open the
        /// license page and pass true as the last argument.
        /// </summary>
        public Win10ToastData CreateLicenseNotificationWarningToast() => CreateToastDataWithoutBody("LicenseNotificationWarning", ToastAction.OpenLicensePage, null, true);

        public Win10ToastData CreateLicenseNotificationCriticalToast() => CreateToastDataWithoutBody("LicenseNotificationCritical", ToastAction.OpenLicensePage, null, true);

        public Win10ToastData CreateLicenseNotificationInfoToast() => CreateToastDataWithoutBody("LicenseNotificationInfo", ToastAction.OpenLicensePage, null, true);

        /// <summary>
        /// Passes the masked form of the preinstalled activation code, as given by the
        /// active-license provider.
        /// </summary>
        public Win10ToastData CreatePreinstalledCodeActivationProblemToast() => CreateToastData("PreinstalledCodeActivationProblem", ToastAction.OpenLicensePage, null, new Dictionary<string, string> {
            {"PreinstalledActivationCode", _activeLicenseStateProvider.MaskedPreinstalledActivationCode}
        });

        public Win10ToastData CreateWaitPreinstalledCodeActivationCriticalToast() => CreateToastData("WaitPreinstalledCodeActivationCritical", ToastAction.OpenLicensePage, null, new Dictionary<string, string> {
            {"PreinstalledActivationCode", _activeLicenseStateProvider.MaskedPreinstalledActivationCode}
        });

        /// <summary>
        /// Maps each invalid-license reason to its own key and action: HashMismatch, CreationDate,
        /// InstallDate and OfflineInterval open the license page, while
        /// KeyDiffersFromDataCenterSpecification and Blacklist open the update center. Only
        /// HashMismatch passes addBodyReplaceDictionary, and any unlisted reason gives the plain
        /// "LicenseInvalid" key.
        /// </summary>
        public Win10ToastData CreateLicenseInvalidToast() => _licenseStateProvider.InvalidReason switch
        {
            InvalidReason.HashMismatch => CreateToastData("LicenseInvalid_IllegalUpdate", ToastAction.OpenLicensePage, addBodyReplaceDictionary: true),
            InvalidReason.KeyDiffersFromDataCenterSpecification => CreateToastData("LicenseInvalid_InconsistentUpdate", ToastAction.OpenUpdateCenter),
            InvalidReason.CreationDate => CreateToastData("LicenseInvalid_KeyCreationDateInvalid", ToastAction.OpenLicensePage),
            InvalidReason.Blacklist => CreateToastData("LicenseInvalid_InvalidBlacklist", ToastAction.OpenUpdateCenter),
            InvalidReason.InstallDate => CreateToastData("LicenseInvalid_KeyInstallDateInvalid", ToastAction.OpenLicensePage),
            InvalidReason.OfflineInterval => CreateToastData("LicenseInvalid_ReinstallProduct", ToastAction.OpenLicensePage),
            _ => CreateToastData("LicenseInvalid", ToastAction.OpenLicensePage)
        };

        public Win10ToastData CreateFreeCodeActivationProblemToast() => CreateToastDataWithoutBody("FreeCodeActivationProblem", ToastAction.OpenLicensePage);

        public Win10ToastData CreateWaitFreeCodeActivationCriticalToast() => CreateToastData("WaitFreeCodeActivationCritical", ToastAction.OpenLicensePage);

        public Win10ToastData CreateObsoleteLicenseToast() => CreateToastData("LicenseObsolete", ToastAction.OpenLicensePage, new Dictionary<string, string> {
            {"ProductName", _productNameProvider.Value.GetProductName()}
        }, null, true);

        /// <summary>
        /// Collapses a key type into the shared prefix used for blocked-license keys; both
        /// subscription kinds map to "Subscription", and any unlisted type maps to "License".
        /// </summary>
        private static string ConvertToCommonLicenseType(KeyType keyType) {
            return keyType switch
            {
                KeyType.upKeyTypeSubscriptionTerm
                or KeyType.upKeyTypeSubscriptionFixed => "Subscription",
                KeyType.upKeyType => "CommercialLicense",
                KeyType.upKeyTypeFree => "FreeLicense",
                _ => "License"
            };
        }
    }
}
