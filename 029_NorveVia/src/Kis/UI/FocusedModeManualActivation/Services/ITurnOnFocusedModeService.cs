using System;
using NorveVia.Kis.UI.FocusedMode;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Presentation;

namespace NorveVia.Kis.UI.FocusedModeManualActivation.Services
{
    /// <summary>
    /// Global scope. Turns the focused mode on for a fixed time and keeps the duration chosen last.
    /// </summary>
    [Aspect(Scope.Global)]
    public interface ITurnOnFocusedModeService
    {
        /// <summary>
        /// Активировать фокусированный режим на определеный срок и отправить статистику об этом
        /// </summary>
        bool ActivateFocusedModeAndSendStatistic(ForcedProductMode mode, TurnOnFocusedModeDuration duration);

        /// <summary>
        /// Проверяет, активирован ли фокусированный режим вручную
        /// NOTE: используется да/нет варианты в MW
        /// </summary>
        /// <param name="deactivationTime">Время деактивации, если режим включен</param>
        bool IsFocusedModeActivatedManually(ForcedProductMode mode, out DateTime deactivationTime);

        /// <summary>
        /// Duration offered first for the mode.
        /// </summary>
        TurnOnFocusedModeDuration GetDefaultDuration(ForcedProductMode mode);

        /// <summary>
        /// Remembers the chosen duration for the mode.
        /// </summary>
        void SaveCurrentDuration(ForcedProductMode mode, TurnOnFocusedModeDuration duration);
    }
}
