/*
 * None is -1, so PostponedComment takes the value 0.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum EacReportComment
    {
        None = -1,

        PostponedComment
    }
}
