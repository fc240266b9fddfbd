/*
 * Unsigned status of a content update. UpdateError is zero, so a default-initialised value reads
 * as an error.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum ContentUpdateStatus : uint
    {
        UpdateError = 0,
        UpToDate = 1,
        Updating = 2
    }
}
