using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration;

/// <summary>
/// The native collector of the trial's migration events: each event is a name and a (JSON) value.
/// Written from its caller; the id is the one the interop's factory gives its proxy.
/// </summary>
[Interface(Id = 3636746700u)]
public interface IKesTrialEventsCollector : IUnknownInterface, IDisposable
{
    void AddEvent(string name, string value);
}
