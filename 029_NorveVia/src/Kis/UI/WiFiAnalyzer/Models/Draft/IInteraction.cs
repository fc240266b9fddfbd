/*
 * Disposable source of mouse-move events for a drawing surface.
 */
using System;
using System.Windows.Input;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft {
    public interface IInteraction : IDisposable {
        event MouseEventHandler MouseMove;
    }
}
