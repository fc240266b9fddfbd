using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.Temporary
{
    /// <summary>
    /// The settings update transaction that IServiceManager.CreateUpdatableSettingsUpdateTransaction
    /// returns; its callers only hold and dispose it. The id is the one Module1 passes when it
    /// wraps the native object.
    /// </summary>
    [Interface(Id = 3309052258u)]
    public interface IUpdatableSettingsUpdateTransaction : IUnknownInterface, IDisposable
    {
    }
}
