/*
 * Exposes trial availability and an IsTrialAvailableChanged event that carries a bool.
 */
using System;

namespace NorveVia.Kart.UI.Services.Trial
{
    public interface ITrialService
    {
        bool IsTrialAvailable { get; }

        event Action<bool> IsTrialAvailableChanged;
    }
}
