// The field helpers that the Ksde/VpnClient generated wrappers (KsdeGenerated.cs) call on NativeTypes and no file
// declares: the characters of a native text field, the empty check and value of an optional text field, an
// optional enum as a nullable value and a record assignment. Each goes through Module1's native entry points,
// as EkaLib does for the Ucp licensing records.
namespace NorveVia.Platform.NativeInterop
{
    internal static unsafe class NativeTypes
    {
        internal static char* StringData(long* field)
        {
            return Module1.GetStringChars((eka.types.string_t*)field);
        }

        internal static bool IsEmpty(long* field)
        {
            return Module1.IsOptionalEmpty((eka.optional_string*)field);
        }

        internal static long* OptionalValue(long* field)
        {
            return (long*)Module1.GetOptionalValue((eka.optional_string*)field);
        }

        internal static Eka.VpnClient.VpnProvider? ToNullable(global::vpn_client.OptionalVpnProvider* field)
        {
            if (Module1.IsOptionalEmpty((eka.optional_uint32*)field))
            {
                return null;
            }
            return (Eka.VpnClient.VpnProvider)(*Module1.GetOptionalValue((eka.optional_uint32*)field));
        }

        internal static void Assign(global::vpn_client.VpnKnownProblemsRequestParams* target, global::vpn_client.VpnKnownProblemsRequestParams* source)
        {
            Module1.AssignVpnKnownProblemsRequestParams(target, source);
        }
    }
}
