/*
 * Sets up the product's password protection settings screen. It builds an areas view model from
 * the password manager, product features, parental control integration, product environment and
 * rebranding parameters, then passes it to the base settings view model with the same password
 * manager and the options.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures.SafeKidsIntegration;
using NorveVia.UI.Common.PasswordProtection;
using NorveVia.UI.Core;
using NorveVia.UI.Platform.Views.PasswordProtection.Common;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;

namespace NorveVia.Kis.UI.Settings.ViewModel.PasswordProtection
{
    public class PasswordSettingsViewModel : PasswordSettingsViewModelBase
    {
        /// <summary>
        /// The same password manager goes to both the base and the areas view model. The options,
        /// which may be null, are passed on unchanged.
        /// </summary>
        public PasswordSettingsViewModel(
            OptionalService<IPasswordManager> passwordManager,
            IProductFeaturesProvider productFeatures,
            OptionalService<ISafeKidsParentalControlIntegrationService> safeKidsIntegrationService,
            PasswordOptions? options,
            NorveVia.Platform.UI.Shell.Services.ProductEnvironment productEnvironment,
            Kis.UI.Services.Rebranding.IRebrandingParameters rebrandingParameters)
            : base(passwordManager, options, new PasswordAreasViewModel(
                passwordManager,
                productFeatures,
                safeKidsIntegrationService,
                productEnvironment,
                rebrandingParameters))
        {
        }
    }
}
