/*
 * Single-method launcher that opens the focused mode turn-on window for a given ForcedProductMode.
 */
using NorveVia.Kis.UI.Common.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Presentation;

namespace NorveVia.Kis.UI.FocusedMode
{
    [Aspect(Scope.Global)]
    public interface ITurnOnFocusedModeViewLauncher
    {
        void ShowTurnOnFocusedModeWindow(ForcedProductMode mode);
    }
}
