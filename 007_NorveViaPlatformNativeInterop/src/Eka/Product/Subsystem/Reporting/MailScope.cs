/*
 * Mail scope: Incoming is 0 and AllMessages is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum MailScope
    {
        Incoming,

        AllMessages
    }
}
