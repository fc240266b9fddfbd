/*
 * Wraps a product-state balloon for display and ranks product states by notification severity. The
 * view model stores the product type it was given. It decodes the raw state from the balloon
 * payload each time ProductState is read. The static extension class builds one severity table
 * when the type is first used. GetSeverity looks a state up in that table, so callers can write
 * state.GetSeverity().
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Eka.Comparers;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Mvvm.Commands;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.UI.Platform.Services;
using System;
using System.Collections.Immutable;

namespace NorveVia.Kis.UI.Balloons.ViewModel
{
    using ProductStateBalloon = NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ProductState.ProductStateBalloon;
    using PlatformProductState = NorveVia.UI.Platform.Balloons.BalloonNotification;

    public class ProductStateBalloonViewModel : BalloonNotificationViewModel<ProductStateBalloon>
    {
        /// <summary>
        /// The notification goes to the base class, which supplies Data; productType is stored
        /// unchanged for the view to read.
        /// </summary>
        public ProductStateBalloonViewModel(PlatformProductState balloonNotification, ProductType productType) : base(balloonNotification)
        {
            ProductType = productType;
        }

        public ProductType ProductType { get; }
        /// <summary>
        /// Expression-bodied, so ProductStateDecoder.Decode runs on Data.State at every read; the
        /// decoded value is not cached.
        /// </summary>
        public ProductState ProductState => ProductStateDecoder.Decode(Data.State);
    }

    /// <summary>
    /// Hosts an extension method, so the lookup is written on the state value itself, e.g.
    /// ProductState.Blocked.GetSeverity() gives Low.
    /// </summary>
    public static class ProductStateToNotificationSeverityExtension
    {
        /// <summary>
        /// Built once as a static readonly table shared by all callers. AllowMultipleFromKeys is
        /// set before any mapping is added, and each AddMapping then pairs one severity with a list
        /// of states, so many states share a severity. A new ProductState value gets a severity
        /// only by being listed under one of these calls.
        /// </summary>
        private static readonly Mapper<NotificationSeverity, ProductState> ProductStateToSeverityMapping = new Mapper<NotificationSeverity, ProductState>()
                    .AllowMultipleFromKeys()
                    .AddMapping(NotificationSeverity.Error,
                                   ProductState.CorruptedDatabases,
                                   ProductState.CriticalError)
                    .AddMapping(NotificationSeverity.High,
                                   ProductState.Downloading,
                                   ProductState.ComponentsAreRemoved,
                                   ProductState.ComponentsAreObsolete,
                                   ProductState.LicenseExpired,
                                   ProductState.LicenseAboutToExpire,
                                   ProductState.LicenseReachedActivationNumber,
                                   ProductState.LicenseReachedTrafficLimit,
                                   ProductState.LicenseBlockedByWithTechSupport,
                                   ProductState.InUpdateSuspendMode,
                                   ProductState.MultipleActiveLicenses,
                                   ProductState.ComponentsSizeExceedsMaximum,
                                   ProductState.SoftwareIrreversiblyDamaged,
                                   ProductState.LoggedWithDrTest,
                                   ProductState.BlockedByTechSupport,
                                   ProductState.SoftwareDamaged,
                                   ProductState.SoftwareNotActivated,
                                   ProductState.ManyInvalidRequests,
                                   ProductState.RestartIsRequired)
                    .AddMapping(NotificationSeverity.Medium,
                                   ProductState.UpdateRequiredError,
                                   ProductState.UpdateRequiredUnacceptableTraffic,
                                   ProductState.UpdateRequiredInvalidVersion,
                                   ProductState.UpdateRequiredWrongClockError,
                                   ProductState.UpdateRequiredProcessHasNoRights,
                                   ProductState.UpdateRequiredSystemNeedsReboot)
                    .AddMapping(NotificationSeverity.Low,
                                   ProductState.LimitedFunctionalityNoKeyFile,
                                   ProductState.LimitedFunctionalityLicenseExhausted,
                                   ProductState.Blocked)
                    .AddMapping(NotificationSeverity.Information,
                                   ProductState.QuarantineUpdateRequired,
                                   ProductState.FalseAlarmCertificateUpdateRequired,
                                   ProductState.GeneratingActivationRequest,
                                   ProductState.CheckingForUpdateEssential,
                                   ProductState.NoLicense,
                                   ProductState.ReinstallationRequired,
                                   ProductState.ProductIsOk,
                                   ProductState.LicenseIsGoingToBeAddedOrAlreadyAdded,
                                   ProductState.ServiceIsDisabled);

        /// <summary>
        /// Convert takes a ProductState and returns a NotificationSeverity, the reverse of the
        /// type-argument order. For example, LicenseAboutToExpire gives High, UpdateRequiredError
        /// gives Medium and ProductIsOk gives Information.
        /// </summary>
        public static NotificationSeverity GetSeverity(this ProductState productState) => ProductStateToSeverityMapping.Convert(productState);

    }
}
