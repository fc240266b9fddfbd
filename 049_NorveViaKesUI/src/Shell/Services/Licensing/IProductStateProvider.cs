/*
 * Pairs a readable product State with a parameterless StateChanged event, so handlers must re-read
 * ProductState.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Product;

namespace NorveVia.Kes.UI.Shell.Services.Licensing
{
    public interface IProductStateProvider
    {
        State ProductState { get; }
        event Action StateChanged;
    }
}
