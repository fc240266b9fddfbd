/*
 * Asks native code whether a given encrypted password was used before and returns the answer as a
 * one-byte boolean.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.BitlockerManagement.Facade
{
[Interface(Id = 2383213598u)]
public interface IBitlockerPasswordHistoryChecker : IUnknownInterface, System.IDisposable
{
[return: MarshalAs(UnmanagedType.U1)]
bool IsPasswordUsed(string encryptedPassword);
}
}
