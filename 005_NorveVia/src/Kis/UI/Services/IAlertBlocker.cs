/*
 * Contract for asking whether alerts should be cancelled, with an event raised when that answer
 * changes.
 */
using System;

namespace NorveVia.Kis.UI.Services
{
    public interface IAlertBlocker
    {
        bool ShouldCancelAlerts();
        event EventHandler AlertBlockChanged;
    }
}
