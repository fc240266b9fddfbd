/*
 * Tracks initialization: TryInitialization attempts it, IsInitialized reports the result, and
 * InitializedChanged carries the new value.
 */
using System;
using NorveVia.UI.Core.Events;

namespace NorveVia.Ksde.UI.Services.RequireInitialization
{
    public interface IRequireInitializationService
    {
        event DataEventHandler<Boolean> InitializedChanged;

        Boolean IsInitialized { get; }

        void TryInitialization();
    }
}
