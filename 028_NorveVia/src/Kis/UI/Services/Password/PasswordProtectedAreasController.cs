/*
 * Decides when an earlier password verification is forgotten by watching the main window and the
 * registered secondary windows. Secondary window types are kept in a list that is only touched on
 * the UI thread through Executers. When a window closes, the handler checks through VisibleWindows
 * which registered types still have a visible window, and calls ResetVerified once no protected
 * area remains open. Nothing happens if the optional password verifier is unavailable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Services.Password
{
    public class PasswordProtectedAreasController
    {
        private readonly OptionalService<IPasswordVerifier> _passwordVerifier;
        private readonly VisibleWindows _visibleWindows;
        private readonly UserActivityObserver _userActivityObserver;
        private readonly List<Type> _protectedWindows = new List<Type>();

        public PasswordProtectedAreasController(
            OptionalService<IPasswordVerifier> passwordVerifier,
            UserActivityObserver userActivityObserver,
            VisibleWindows visibleWindows)
        {
            Guard.ArgumentIsNotNull(passwordVerifier);
            Guard.ArgumentIsNotNull(userActivityObserver);
            Guard.ArgumentIsNotNull(visibleWindows);

            _passwordVerifier = passwordVerifier;
            _userActivityObserver = userActivityObserver;
            _visibleWindows = visibleWindows;
        }

        public void RegisterMainWindow(Window window)
        {
            Guard.ArgumentIsNotNull(window);

            // The check is posted asynchronously at ApplicationIdle priority rather than run
            // inside Closing, so it executes later on the UI thread. It resets only if no
            // registered secondary window type is visible.
            window.Closing += (o, e) => Executers.InUiAsync(() =>
            {
                if (!AreSecondaryWindowsOpened() && _passwordVerifier.IsAvailable)
                {
                    _passwordVerifier.ServiceInstance.ResetVerified();
                }
            }, DispatcherPriority.ApplicationIdle);
        }

        public void RegisterSecondaryWindow(Window window)
        {
            Guard.ArgumentIsNotNull(window);
            Type windowType = window.GetType();

            Executers.InUiSync(() =>
            {
                // Types are recorded rather than instances, and each type only once. Two windows
                // of one class add a single entry, and entries are never removed.
                if (!_protectedWindows.Contains(windowType))
                {
                    _protectedWindows.Add(windowType);
                }
            });

            window.Closed += (o, e) => Executers.InUiAsync(() =>
            {
                // For example, with windows A and B registered, closing A while B is visible keeps
                // the verification. Closing the last one resets it, unless parental control or
                // product settings are open in the main window.
                if (!_userActivityObserver.IsParentalControlOpenedInMainWindow() &&
                    !_userActivityObserver.IsProductSettingsOpenedInMainWindow() &&
                    !IsAnotherSecondaryWindowOpened(windowType) &&
                    _passwordVerifier.IsAvailable)
                {
                    _passwordVerifier.ServiceInstance.ResetVerified();
                }
            });
        }

        private bool AreSecondaryWindowsOpened()
        {
            return GetOpenedSecondaryWindows().Any();
        }

        private bool IsAnotherSecondaryWindowOpened(Type targetWindow)
        {
            // Windows of the closing window's own type are ignored, so a second open instance of
            // that class does not block the reset.
            return GetOpenedSecondaryWindows()
                .Any(window => window != targetWindow);
        }

        private List<Type> GetOpenedSecondaryWindows()
        {
            return _protectedWindows
                .Where(protectedWindow => _visibleWindows.FindWindowsOfType(protectedWindow.FullName).Any())
                .ToList();
        }
    }
}
