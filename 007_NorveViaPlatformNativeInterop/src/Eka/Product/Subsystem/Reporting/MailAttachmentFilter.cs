/*
 * Unknown is -1, so No is 0, Rename 1 and Delete 2.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum MailAttachmentFilter
    {
        Unknown = -1,

        No,

        Rename,

        Delete
    }
}
