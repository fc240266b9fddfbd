// The native entry point that copies one URL mask record over another (the native record's own
// assignment), which UrlMasksListItemEnabledValue.Value's setter calls; declared as the other native
// entry points of this assembly are (Module1.NativeText.cs).
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe browser_integration.virtual_keyboard.UrlMasksListItem* AssignUrlMasksListItem(browser_integration.virtual_keyboard.UrlMasksListItem* target, browser_integration.virtual_keyboard.UrlMasksListItem* source);
}
