using System.Runtime.InteropServices;

namespace NorveVia.UI.Framework.NativeMethods.Api.Shell32.Classes;

/// <summary>
/// The shell's library object (CLSID_ShellLibrary); cast it to IShellLibrary.
/// </summary>
[ComImport]
[Guid("d9b3211d-e57f-4426-aaef-30a806add397")]
[ClassInterface(ClassInterfaceType.None)]
public class ShellLibrary
{
}
