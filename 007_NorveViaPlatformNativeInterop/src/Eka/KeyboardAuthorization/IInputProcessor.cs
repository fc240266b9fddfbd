namespace NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization {
    using System;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;

    /// <summary>
    /// The native processor that feeds an authorization's input to its handler; the caller only holds
    /// and releases it (the id is the one Module1's ToInputProcessor passes).
    /// </summary>
    [Interface(Id = 1096069875)]
    public interface IInputProcessor : IUnknownInterface, IDisposable {
    }
}
