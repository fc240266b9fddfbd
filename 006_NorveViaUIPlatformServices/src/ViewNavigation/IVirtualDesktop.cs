using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Platform.Services.ViewNavigation
{

// ＿人人人人人人人人人
// ＞ GUID changes between Windows 10 11 preview builds ＜
// ￣^Y^Y^Y^Y^Y^Y^Y^Y^Y￣
[ComImport]
[Guid("FF72FFDD-BE7E-43FC-9C03-AD81681E88E4")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IVirtualDesktop
{
    /// <summary>
    /// Placeholder that keeps the vtable slot, so GetId stays in the second slot.
    /// </summary>
    void notimpl1();
    Guid GetId();
}

} // NorveVia.UI.Platform.Services.ViewNavigation
