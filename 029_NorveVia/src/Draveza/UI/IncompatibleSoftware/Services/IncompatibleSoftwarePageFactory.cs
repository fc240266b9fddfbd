/*
 * Creates incompatible-software wizard pages through the Unity container. It injects the wizard
 * view model and, in the second overload, a controller handler by type override.
 */
using NorveVia.Kis.UI.IncompatibleSoftware.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Kis.UI.IncompatibleSoftware.Services
{
    public sealed class IncompatibleSoftwarePageFactory
    {
        private readonly IUnityContainer _container;
        public IncompatibleSoftwarePageFactory(IUnityContainer container)
        {
            _container = Guard.EnsureArgumentIsNotNull(container);
        }

        public IncompatibleSoftwarePageViewModel CreatePage<TPage>(IWizardViewModel wizardViewModel)
            where TPage : IncompatibleSoftwarePageViewModel
        {
            Guard.ArgumentIsNotNull(wizardViewModel);
            // The override supplies wizardViewModel for any IWizardViewModel dependency of TPage;
            // the cast only widens to the base page type.
            return (IncompatibleSoftwarePageViewModel)_container.Resolve<TPage>(new DependencyOverride<IWizardViewModel>(wizardViewModel));
        }

        public IncompatibleSoftwarePageViewModel CreatePage<TPage, THandler>(THandler handler, IWizardViewModel wizardViewModel)
            where TPage : IncompatibleSoftwarePageViewModel<THandler> where THandler : class, IIncompatibleSoftwareControllerHandler
        {
            Guard.ArgumentIsNotNull(handler);
            Guard.ArgumentIsNotNull(wizardViewModel);
            // The handler override is keyed on the generic type THandler, so a page that takes
            // that handler type receives this instance alongside the wizard.
            return (IncompatibleSoftwarePageViewModel)_container.Resolve<TPage>(new DependencyOverride<THandler>(handler), new DependencyOverride<IWizardViewModel>(wizardViewModel));
        }
    }
}
