/*
 * Unsigned choice of where a window appears relative to the active window. ShowDefault is zero, so
 * it is also the default value of the type.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [SuppressMessage("Microsoft.Design", "CA1027:MarkEnumsWithFlags")]
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum WindowShowMode : uint
    {
        ShowDefault = 0,
        ShowBehindActiveWindow = 1,
        ShowInFrontOfActiveWindow = 2
    }
}
