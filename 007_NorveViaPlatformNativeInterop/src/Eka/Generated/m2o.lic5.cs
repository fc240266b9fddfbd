// The native value readers that the 054 Ucp.Licensing records (UCP_Licensing_Cs.cs) call as
// Eka.Generated.m2o: a wide text, a GUID and a timestamp, read as the other Ucp.Licensing records read them
// (NativeBridge, Module1.FromUnixSeconds; layouts inferred there).
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Generated
{
    internal static unsafe class m2o
    {
        internal static char* AsysString(global::eka.types.ce* value) =>
            global::NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.NativeBridge.GetStringChars((global::eka.types.WideString*)value);

        internal static Guid AsysGuid_t(global::eka.guid_t* value) =>
            global::NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.NativeBridge.ToGuid(value);

        internal static DateTime AsysDateTime(global::datetime_t value) => global::Module1.FromUnixSeconds(value);
    }
}
