/*
 * Subnet kinds start at 50, so a zeroed SubnetType matches none of the names.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    public enum SubnetType : uint
    {
        Trusted = 50,
        Local = 51,
        Public = 52
    }
}
