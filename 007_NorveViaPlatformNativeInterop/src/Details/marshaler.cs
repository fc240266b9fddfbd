// Partly a stand-in for the native product: the text of a native string field is read through
// the product's own text accessor (Module1.vau), and the copy of a user-agent record into a
// client settings record is the product's native code, which these machines do not have.
using System.Runtime.CompilerServices;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Conversions of native field values that the generated wrappers call by name.
    /// </summary>
    internal static unsafe class marshaler
    {
        /// <summary>
        /// The managed copy of a native string field.
        /// </summary>
        internal static string ei_to_cs(eka.types.ei* value)
        {
            return new string(Module1.vau(value));
        }

        /// <summary>
        /// Copies the user-agent record source into the one at target (three native strings).
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void ClientSettings_UserAgent_set(ksvla.viis.UserAgentInfo* target, ksvla.viis.UserAgentInfo* source);
    }
}
