// The conversion of the native timestamp that the generated VPN licence wrappers call as eka.time:
// seconds since 1 January 1970, as Module1.FromUnixSeconds reads every other native date.
namespace eka
{
    internal static class time
    {
        internal static System.DateTime ToDateTime(datetime_t value) => Module1.FromUnixSeconds(value);
    }
}
