/*
 * Builds the wizard's page view models by resolving each page type from the IoC container. The
 * controller is always supplied through a dependency override, and pages that show one agreement
 * also get their AgreementType that way. Every public method funnels into CreatePage. CreatePage
 * combines the given overrides with the controller override, so the container fills only the
 * remaining constructor parameters, such as AgreementsManager, from its own registrations.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Agreements.Tfu.Services;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Agreements.Tfu.Window.ViewModel
{
    public sealed class TfuPagesFactory
    {
        /// <summary>
        /// The only state. Each page's lifetime and sharing follow from how this container
        /// registers the page types.
        /// </summary>
        private readonly NorveVia.UI.Framework.IoC.IUnityContainer _container;

        public TfuPagesFactory(
            NorveVia.UI.Framework.IoC.IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container);
            this._container = container;
        }

        public BaseViewModel CreateWhatsNewPage(ITfuController controller) =>
            this.CreatePage<WhatsNewPageViewModel>(controller);

        public BaseViewModel CreateAgreementForReadPage(
            AgreementType agreementType,
            ITfuController controller)
        {
            // The override matches by type, so whatever constructor parameter of type
            // AgreementType the page has receives this value, here the type parameter of
            // AgreementForReadPageViewModel.
            return this.CreatePage<AgreementForReadPageViewModel>(controller,
                new DependencyOverride(typeof (AgreementType),
                    agreementType));
        }

        public BaseViewModel CreateAgreementForAcceptPage(
            AgreementType agreementType,
            ITfuController controller)
        {
            return this.CreatePage<AgreementForAcceptPageViewModel>(controller,
                new DependencyOverride(typeof (AgreementType),
                    agreementType));
        }

        public BaseViewModel CreateAgreementForAcceptOnlyPage(
            AgreementType agreementType,
            ITfuController controller)
        {
            return this.CreatePage<AgreementForAcceptOnlyPageViewModel>(controller,
                new DependencyOverride(typeof (AgreementType),
                    agreementType));
        }

        public BaseViewModel CreateAgreementsForReadPage(
            ITfuController controller)
        {
            return this.CreatePage<AgreementsForReadPageViewModel>(controller);
        }

        public BaseViewModel CreateAgreementsForAcceptPage(
            ITfuController controller)
        {
            return this.CreatePage<AgreementsForAcceptPageViewModel>(controller);
        }

        public BaseViewModel CreateAgreementDeclineConfirmationPage(
            AgreementType agreementType,
            ITfuController controller)
        {
            return this.CreatePage<AgreementDeclineConfirmationPageViewModel>(
                controller,
                new DependencyOverride(typeof (AgreementType),
                    agreementType));
        }

        public BaseViewModel CreateCreateAgreementsForAcceptCheckBoxPage(
            AgreementType agreementType,
            ITfuController controller)
        {
            return this.CreatePage<AgreementForAcceptCheckBoxPageViewModel>(
                controller,
                new DependencyOverride(typeof (AgreementType),
                    agreementType));
        }

        /// <summary>
        /// Callers that pass no extra overrides get an empty params array, not null, so ToList
        /// below always has a list to extend.
        /// </summary>
        private TPageViewModel CreatePage<TPageViewModel>(
            ITfuController controller,
            params ResolverOverride[] resolverOverrides)
        {
            List<ResolverOverride> list =
                resolverOverrides.ToList();
            // Appended after any caller overrides. For example, CreateWhatsNewPage ends up
            // resolving with exactly one override, for ITfuController.
            list.Add(new DependencyOverride(typeof (ITfuController),
                controller));
            return this._container.Resolve<TPageViewModel>(list.ToArray());
        }
    }
}
