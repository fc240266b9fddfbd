/*
 * Declares native getters for bases info and bases type, each returning a ResultCode with the
 * value as an out parameter.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IBasesInfoProvider
[Interface(Id = 843384166u)]
public interface IBasesInfoProvider : IUnknownInterface, System.IDisposable
{
ResultCode GetBasesInfo(out BasesInfo basesInfo);
ResultCode GetBasesType(out BasesType basesType);
}
}
