using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;

/// <summary>
/// ITaskbarList: the taskbar's buttons; HrInit must be called before any other method.
/// </summary>
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("56FDF342-FD6D-11d0-958A-006097C9A090")]
public interface ITaskbarList
{
    void HrInit();
}
