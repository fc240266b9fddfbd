/*
 * Rule test mode: NotTesting is 0 and Testing is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum EacRuleTesting
    {
        NotTesting,

        Testing
    }
}
