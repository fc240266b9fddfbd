using System;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.PasswordProtection;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.SafeKidsPasswordProtection
{
    /// <summary>
    /// Puts saving the application settings behind the product password, so that the settings
    /// the Safe Kids integration relies on cannot be changed without it. Where no password is set
    /// yet, the password creation page asks for one (it protects saving the settings as it sets it).
    /// </summary>
    public sealed class SafeKidsPasswordProtectionService
    {
        private readonly OptionalService<IPasswordManager> _passwordManager;
        private readonly Lazy<IOtherFeaturesViewLauncher> _otherFeaturesViewLauncher;

        public SafeKidsPasswordProtectionService(OptionalService<IPasswordManager> passwordManager, Lazy<IOtherFeaturesViewLauncher> otherFeaturesViewLauncher)
        {
            _passwordManager = Guard.EnsureArgumentIsNotNull(passwordManager);
            _otherFeaturesViewLauncher = Guard.EnsureArgumentIsNotNull(otherFeaturesViewLauncher);
        }

        public void ProtectApplicationSettings()
        {
            if (_passwordManager.IsAvailable && _passwordManager.ServiceInstance.IsPasswordSet())
            {
                var passwordManager = _passwordManager.ServiceInstance;
                passwordManager.PasswordAreaIncludesSaveSettings = true;
                passwordManager.ApplyChanges();
                return;
            }

            _otherFeaturesViewLauncher.Value.ShowPasswordCreationPage();
        }
    }
}
