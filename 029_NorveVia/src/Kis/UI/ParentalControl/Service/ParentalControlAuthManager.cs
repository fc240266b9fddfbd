/*
 * Tracks whether the user chose to skip creating a parental control password. SkipPasswordCreation
 * sets the flag and raises PasswordCreatingSkiped. Reset clears the flag and also runs on its own
 * when password settings change or the user leaves parental control.
 */
using NorveVia.UI.Common.PasswordProtection;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    public class ParentalControlAuthManager
    {
        public event EventHandler PasswordCreatingSkiped = (sender, args) => { };
        public event EventHandler PasswordCreationSkipReset = (sender, args) => { };

        public ParentalControlAuthManager(OptionalService<IPasswordManager> passwordManager,
                                          UserActivityObserver userActivityObserver)
        {
            Guard.ArgumentIsNotNull(passwordManager);
            Guard.ArgumentIsNotNull(userActivityObserver);

            // The password service is optional; when it is absent, only leaving parental control
            // clears the flag.
            if (passwordManager.IsAvailable)
            {
                passwordManager.ServiceInstance.PasswordSettingsChanged += (s, a) => Reset();
            }
            userActivityObserver.NavigatingOutOfParentalControl += (o, e) =>
            {
                Reset();
                // Raised only on leaving parental control, not when Reset runs after a password
                // settings change.
                PasswordCreationSkipReset(this, EventArgs.Empty);
            };
        }

        public bool IsPasswordCreationSkipped { get; private set; }
        public void SkipPasswordCreation()
        {
            IsPasswordCreationSkipped = true;
            PasswordCreatingSkiped(this, EventArgs.Empty);
        }

        public void Reset()
        {
            IsPasswordCreationSkipped = false;
        }
    }
}
