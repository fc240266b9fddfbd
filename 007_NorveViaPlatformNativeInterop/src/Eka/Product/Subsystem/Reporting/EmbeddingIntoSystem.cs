/*
 * Unknown is -1, so MailTraffic is 0 and All is 2.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum EmbeddingIntoSystem
    {
        Unknown = -1,

        MailTraffic,

        ClientOutlook,

        All
    }
}
