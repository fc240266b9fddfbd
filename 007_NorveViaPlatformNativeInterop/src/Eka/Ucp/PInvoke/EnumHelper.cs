namespace NorveVia.Platform.NativeInterop.Eka.Ucp.PInvoke.Helper
{
    /// <summary>
    /// Reads the text fields of the Ucp records (Credentials): a managed copy of a native string,
    /// so the result does not depend on native memory after the call.
    /// </summary>
    internal static class EnumHelper
    {
        internal static unsafe string GetWString(global::eka.types.StringValue* value)
        {
            return global::NorveVia.Platform.NativeInterop.Details.NativePragueString.Read((byte*)value);
        }
    }
}
