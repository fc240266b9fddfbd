/*
 * Change notice with no payload; the new state is read through
 * IIpmBriefStateProvider.GetActualBriefState.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IIpmBriefStateEvents
[Interface(Id = 1035403157)]
public interface IIpmBriefStateEvents : IUnknownInterface, System.IDisposable
{
[return: MarshalAs(UnmanagedType.U1)]
bool OnBriefStateChanged();
}
}
