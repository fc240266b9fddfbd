/*
 * Returns the latest driver blockings as a list. The element type is written
 * DriverBlocking.DriverBlocking because the bare name resolves to the namespace.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl.DriverBlocking;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IDriverBlockingsLog
[Interface(Id = 1800199586u)]
public interface IDriverBlockingsLog : IUnknownInterface, System.IDisposable
{
IList<DriverBlocking.DriverBlocking> GetLastBlockings();
}
}
