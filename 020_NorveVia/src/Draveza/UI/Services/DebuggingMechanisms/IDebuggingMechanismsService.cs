/*
 * Extends the debugging functionality state with getting and setting a DebuggingMechanismsState,
 * plus an event that announces changes to that state.
 */
using System;

using NorveVia.UI.Platform.Services.Debugging;


namespace NorveVia.Kis.UI.Services.DebuggingMechanisms
{
    public interface IDebuggingMechanismsService : IDebuggingFunctionalityState
    {
        #region Methods

        event Action DebuggingMechanismsStateChanged;

        DebuggingMechanismsState GetDebuggingMechanismsState();

        void SetDebuggingMechanismsState(DebuggingMechanismsState debuggingMechanismsState);

        #endregion
    }
}
