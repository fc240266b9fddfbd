/*
 * A problem notification that carries the display name of the reserved license tier. The name is
 * resolved once in the constructor through the given provider and then held as a fixed string.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.NotificationCenter.Service;
using NorveVia.Platform.UI.Shell.Common;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class ReservedLicenseNotificationViewModel : ProblemNotificationViewModel
    {
        public ReservedLicenseNotificationViewModel(KnownTiers reservedLicenseTier, ILicenseNameProvider licenseNameProvider, NotificationId notificationId, NotificationSeverity severity, IList<Service.NotificationCommand> commands)
            : base(notificationId, severity, commands)
        {
            // A null provider is rejected even when the tier is Unknown and the provider would not
            // be called.
            licenseNameProvider = Guard.EnsureArgumentIsNotNull(licenseNameProvider);

            // The name provider is only called for a real tier. KnownTiers.Unknown gives an empty
            // name.
            ReservedLicenseName = reservedLicenseTier != KnownTiers.Unknown
                ? licenseNameProvider.GetLicenseName((uint)reservedLicenseTier)
                : string.Empty;
        }

        public string ReservedLicenseName { get; }
    }
}
