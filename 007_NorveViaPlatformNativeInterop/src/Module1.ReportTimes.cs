// The time reader that the KumaAgent report records (Eka.Product.Subsystem.Reporting.KumaAgent.cs) call
// on a native time: seconds since 1970, as for the other report times.
internal partial class Module1
{
    internal static System.DateTime UnmanagedToManaged(global::datetime_t time)
    {
        return FromUnixSeconds(time);
    }
}
