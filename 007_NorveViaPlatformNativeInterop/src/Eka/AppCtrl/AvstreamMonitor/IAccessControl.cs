using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor
{
    /// <summary>
    /// The control handed with each begin-access notification (IAccessNotifyEvents.OnBeginAccess).
    /// Callers keep it and cast it to IAvStreamAccessControl to disconnect the stream; the factory
    /// wraps it under the id below (Module1 ToAccessControl / WrapAccessControl).
    /// </summary>
    [Interface(Id = 0xFBFE077F)]
    public interface IAccessControl : IUnknownInterface, IDisposable
    {
    }
}
