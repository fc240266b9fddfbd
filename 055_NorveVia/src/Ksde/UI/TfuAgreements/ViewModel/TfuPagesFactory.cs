/*
 * Builds wizard pages as Lazy wrappers that resolve page view models from the Unity container only
 * on first use. Each resolution overrides the controller dependency so the page talks to the
 * wizard that requested it.
 */
using System;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Agreements.TfuWizard;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.TfuAgreements.ViewModel
{
    public sealed class TfuPagesFactory
    {
        private readonly IUnityContainer _container;

        public TfuPagesFactory(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container);
            _container = container;
        }

        /// <summary>
        /// The agreement type is supplied as an override because it is a per-page value the
        /// container cannot provide on its own.
        /// </summary>
        public Lazy<TfuAgreementViewModelBase> CreateAgreementPageFactory(
            AgreementType type, ITfuWizardController controller) =>
            new Lazy<TfuAgreementViewModelBase>(
                () => _container.Resolve<TfuAgreementViewModel>(
                    new DependencyOverride(typeof(AgreementType), type),
                    new DependencyOverride(typeof(ITfuWizardController), controller)));

        /// <summary>
        /// Used for pages that need no agreement type, such as the combined additional-agreements
        /// page and the success page.
        /// </summary>
        public Lazy<TfuAgreementViewModelBase> CreateAgreementPageFactory<T>(ITfuWizardController controller)
            where T : TfuAgreementViewModelBase =>
            new Lazy<TfuAgreementViewModelBase>(
                () => _container.Resolve<T>(new DependencyOverride(typeof(ITfuWizardController), controller)));
    }
}
