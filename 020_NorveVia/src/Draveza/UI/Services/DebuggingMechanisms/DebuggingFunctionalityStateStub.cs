/*
 * Stands in for the debugging service where it is unavailable, always reporting the feature as off
 * and ignoring requests to change it.
 */
using System;

using NorveVia.UI.Platform.Services.Debugging;

namespace NorveVia.Kis.UI.Services.DebuggingMechanisms
{
    public sealed class DebuggingFunctionalityStateStub : IDebuggingMechanismsService
    {
        public bool IsDebuggingFunctionalityAvailable { get; } = false;
        
        /// <summary>
        /// Starting with an empty handler means the event is never null; nothing here raises it.
        /// </summary>
        public event Action? DebuggingMechanismsStateChanged = () => { };
        
        public DebuggingMechanismsState GetDebuggingMechanismsState()
        {
            return new DebuggingMechanismsState(false, false);
        }
        
        public void SetDebuggingMechanismsState(DebuggingMechanismsState debuggingMechanismsState)
        {}
    }
}
