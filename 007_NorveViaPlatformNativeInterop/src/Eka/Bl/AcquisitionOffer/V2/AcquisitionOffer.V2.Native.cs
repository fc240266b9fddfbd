using System.Runtime.CompilerServices;
using System.Security;

// The native field accessors that the acquisition-offer structs (054 Eka/Ksde/Types.cs) call through
// Module: native strings through Module1.GetStringData, dates as seconds since 1970 (Module1.FromUnixSeconds),
// and the native side's text reader and DisplayRules copy (native entry points, externs).
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class Module
    {
        internal static unsafe char* NativeString_get(global::eka.types.NativeString* text) => global::Module1.GetStringData(text);

        internal static System.DateTime ToDateTime(datetime_t time) => global::Module1.FromUnixSeconds(time);

        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe char* NativeText_get(global::eka.types.NativeText* text);

        /// <summary>
        /// Copies the display rules at source into the ones at target.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void bl_acquisition_offer_v2_OfferBatch_DisplayRules_set(global::bl.acquisition_offer.v2.DisplayRules* target, global::bl.acquisition_offer.v2.DisplayRules* source);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    internal partial class Module
    {
        internal static System.DateTime ToDateTime(datetime_t time) => global::Module1.FromUnixSeconds(time);
    }
}
