/*
 * Carries the theme that a pending theme switch would apply, together with the confirm and cancel
 * callbacks passed to the ConfirmationObject base. The cancel callback can be omitted and then
 * defaults to null.
 */
using System;

using NorveVia.UI.Core.ThemeManager;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Settings.ViewModel.Interface
{
    public sealed class ChangeUiThemeConfirmation: ConfirmationObject
    {
        public ChangeUiThemeConfirmation(
            UiTheme targetUiTheme,
            Action onConfirmed,
            Action onCancelled = null)
            : base(
                  onConfirmed: onConfirmed,
                  onCancelled: onCancelled)
        {
            this.TargetUiTheme = targetUiTheme;
        }

        public UiTheme TargetUiTheme { get; }
    }
}
