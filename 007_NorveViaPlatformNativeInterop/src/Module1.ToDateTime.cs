// The native timestamp reader the FIM reports (Eka.Product.Subsystem.Reporting.Fim.cs) call on Module1:
// seconds since 1 Jan 1970, as the other ToDateTime helpers of this assembly read a datetime_t.
internal partial class Module1
{
    internal static System.DateTime ToDateTime(datetime_t value) => FromUnixSeconds(value);
}
