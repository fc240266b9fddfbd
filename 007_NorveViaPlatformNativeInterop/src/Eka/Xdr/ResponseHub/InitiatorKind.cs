using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Xdr.ResponseHub
{
    /// <summary>
    /// Defines what kind of initiators are supported.
    /// </summary>
    public enum InitiatorKind : uint
    {
        /// <summary>
        /// Content filtering initiators.
        /// </summary>
        InitiatorId = 0,

        /// <summary>
        /// Ksc initiators.
        /// </summary>
        Ksc = 1,

        /// <summary>
        /// Local user.
        /// </summary>
        LocalUser = 2,

        /// <summary>
        /// Value 3 is fixed by native code, so new kinds must use new numbers.
        /// </summary>
        Sandbox = 3
    }
}
