/*
 * Three native permission checks: sharing Ucp credentials, advertising, and shared adaptive
 * scenarios. Each takes no input and returns a one-byte boolean.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IKisKsdeIntegrationPolicy
[Interface(Id = 200270358u)]
public interface IKisKsdeIntegrationPolicy : IUnknownInterface, System.IDisposable
{
[return: MarshalAs(UnmanagedType.U1)]
bool CheckUcpCredentialsSharingPermission();
[return: MarshalAs(UnmanagedType.U1)]
bool CheckAdvertisePermission();
[return: MarshalAs(UnmanagedType.U1)]
bool CheckSharedAdaptiveScenariosPermission();
}
}
