// Partly a stand-in for the native product: the text of a native string field is read through
// the product's own text accessor (Module1.vau), and the copy of a user-agent record into a
// client settings record is the product's native code, which these machines do not have; so are
// the optional message-box settings field's presence test, comparison and copy.
using System;
using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.UI.Framework.Eka.NativeStructs;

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
        /// The managed time of a native timestamp (seconds since 1 Jan 1970).
        /// </summary>
        internal static DateTime datetime_t_to_DateTime(global::datetime_t value)
        {
            return Module1.FromUnixSeconds(value);
        }

        /// <summary>
        /// Copies the user-agent record source into the one at target (three native strings).
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void ClientSettings_UserAgent_set(ksvla.viis.UserAgentInfo* target, ksvla.viis.UserAgentInfo* source);
    
        /// <summary>
        /// Whether the optional message-box settings field holds a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static bool is_message_box_settings_copy_set(eka.bkg* value);

        /// <summary>
        /// Whether two optional message-box settings fields are both empty or hold equal settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static bool bkg_eq(eka.bkg* first, eka.bkg* second);

        /// <summary>
        /// A managed copy of the settings the optional field holds: the copy is made by the
        /// product's native serializer, which these machines do not have.
        /// </summary>
        internal static EkaStruct bkg_to_cs(eka.bkg* value)
        {
            throw new NotSupportedException("Copying the struct of a native optional field needs the native product.");
        }
    }
}
