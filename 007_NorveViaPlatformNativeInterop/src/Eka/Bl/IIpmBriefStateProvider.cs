/*
 * Returns the current IpmBriefState through an out parameter and reports success or failure as a
 * ResultCode.
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IIpmBriefStateProvider
[Interface(Id = 1282011047u)]
public interface IIpmBriefStateProvider : IUnknownInterface, System.IDisposable
{
ResultCode GetActualBriefState(out IpmBriefState state);
}
}
