/*
 * Connection security modes as implicit ints: None is 0, StartTls 1, SslTls 2.
 */
namespace NorveVia.Platform.NativeInterop.Eka
{
    public enum EnConnectionSecurity
    {
        None,
        StartTls,
        SslTls,
    };
}
