/*
 * Translates each licensing unbound reason into the block reason used by the UI. It is a single
 * switch expression with an explicit case for each listed member and a fallback for anything else.
 */
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.Kis.UI.Licensing.Services;

namespace NorveVia.Kis.UI.Services.Extensions;

public static class LicensingUnboundReasonExtensions
{
    public static BlockReason ConvertToReason(this LicensingUnboundReason brinenoUnboundReason)
    {
        // NotSet maps to RevokeReason7 rather than to RevokeReasonUnspecified, which only
        // Unspecified reaches; any value with no listed case, such as an integer cast to the enum,
        // falls through to BlockReason.Blocked instead of throwing.
        return brinenoUnboundReason switch
        {
            LicensingUnboundReason.DataCorruption => BlockReason.RevokeReason1,
            LicensingUnboundReason.ActivationTimeout => BlockReason.RevokeReason2,
            LicensingUnboundReason.LicensingFault => BlockReason.RevokeReason3,
            LicensingUnboundReason.InvalidParameters => BlockReason.RevokeReason4,
            LicensingUnboundReason.TtlExceeded => BlockReason.RevokeReason5,
            LicensingUnboundReason.ShutDown => BlockReason.RevokeReason6,
            LicensingUnboundReason.NotSet => BlockReason.RevokeReason7,
            LicensingUnboundReason.BlockSignalReceived => BlockReason.RevokeReason8,
            LicensingUnboundReason.KeyRevokedIntervention => BlockReason.RevokeReason9,
            LicensingUnboundReason.KeyBlockedIntervention => BlockReason.RevokeReason10,
            LicensingUnboundReason.KeyCanceledIntervention => BlockReason.RevokeReason11,
            LicensingUnboundReason.SerialChanged => BlockReason.RevokeReason12,
            LicensingUnboundReason.ActivationChanged => BlockReason.RevokeReason13,
            LicensingUnboundReason.LicenseInfoChanged => BlockReason.RevokeReason14,
            LicensingUnboundReason.LicenseBlockSignalReceived => BlockReason.RevokeReason15,
            LicensingUnboundReason.FatalError => BlockReason.RevokeReason16,
            LicensingUnboundReason.Unspecified => BlockReason.RevokeReasonUnspecified,
            _ => BlockReason.Blocked
        };
    }
}
