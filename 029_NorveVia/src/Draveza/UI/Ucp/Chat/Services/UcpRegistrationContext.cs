/*
 * Holds the state of one registration flow on top of the shared connection context. The base class
 * takes the product type, URL services, client facade, command controller, email view model and
 * agreements manager. This class adds a password view model fixed at construction, plus a region
 * and an email that can be replaced later through its two update methods.
 */
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;

namespace NorveVia.Kis.UI.Ucp.Chat.Services
{
    public sealed class UcpRegistrationContext : UcpConnectionContextWithCommandController<IUcpCommandController>
    {
        /// <summary>
        /// Set once in the constructor and cannot be null, because the constructor rejects a null
        /// argument before assigning it.
        /// </summary>
        public NewPasswordViewModel NewPasswordViewModel { get; }

        public UcpRegionViewModel RegionViewModel { get; private set; }

        public UcpRegistrationContext(
            ProductType productType, 
            NewPasswordViewModel newPasswordViewModel, 
            Kis.UI.Services.OpenUrlService openUrlService, 
            Kis.UI.Services.ProductUrlProvider productUrlProvider,
            Kis.UI.UcpRegistration.Services.UcpClientFacade ucpClientFacade,
            IUcpCommandController commandController,
            EmailViewModel emailViewModel,
            AgreementsManager agreementsManager)
            : base(productType, openUrlService, productUrlProvider, ucpClientFacade, commandController, emailViewModel, agreementsManager)
        {
            Guard.ArgumentIsNotNull(newPasswordViewModel);

            NewPasswordViewModel = newPasswordViewModel;
        }

        public void UpdateEmail(EmailViewModel email)
        {
            Guard.ArgumentIsNotNull(email);

            // Replaces the email view model that the base constructor received.
            EmailViewModel = email;
        }

        /// <summary>
        /// Unlike UpdateEmail there is no null check, so passing null clears the region.
        /// </summary>
        public void UpdateRegion(UcpRegionViewModel region) => RegionViewModel = region;
    }
}
