using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksn;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Bits with information what to do with the current license when switching to the cloud authorization.
    /// </summary>
    public enum LicenseAskRevokeFlags : uint
    {
        /// <summary>
        /// Unknown, will use "everything is OK" when all bits are reset.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// The current license can be replaced with the reserved one (if the reserved one exists).
        /// If this bit is not set - the user must be warned.
        /// </summary>
        CanReplaceByReserved = 1,

        /// <summary>
        /// The current license can be removed without a warning (if there is no reserved one).
        /// If this bit is not set - the user must be warned.
        /// </summary>
        CanRemoveReserved = 2
    }
}
