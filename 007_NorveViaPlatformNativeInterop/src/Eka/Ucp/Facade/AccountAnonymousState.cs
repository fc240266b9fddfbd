/*
 * Anonymous, Generic and Unknown take values 0, 1 and 2 as uint.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    public enum AccountAnonymousState : uint
    {
        Anonymous,
        Generic,
        Unknown
    }
}
