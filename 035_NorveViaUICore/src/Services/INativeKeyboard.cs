/*
 * Tells whether a WPF Key is currently down or toggled.
 */
using System.Windows.Input;

namespace NorveVia.UI.Core.Services;

public interface INativeKeyboard
{
    bool IsKeyDown(Key key);
    bool IsKeyToggled(Key key);
}
