/*
 * Shows the patch update EULA as a modal dialog and returns the dialog's outcome as a bool.
 * WindowLauncher is resolved lazily from the container, on the first dialog. The view model is
 * built through a factory handed to ShowDialog, which injects the given agreement info and manager
 * as overrides.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Kes.UI.Agreements.Eula.Service;
using NorveVia.Kes.UI.Agreements.Eula.View;
using NorveVia.Kes.UI.Agreements.Eula.ViewModel;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services.IoC;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kes.UI.Agreements.Eula
{
    [ServiceRegistration(typeof(EulaViewLauncher), LifetimeManagerFactoryType.Singleton)]
    [ComVisible(false)]
    public class EulaViewLauncher
    {
        private readonly IUnityContainer _container;
        private readonly Lazy<WindowLauncher> _windowLauncher;

        public EulaViewLauncher(
            IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));

            _container = container;
            // The method group serves as the Lazy factory, so WindowLauncher is not resolved until
            // a dialog is first shown.
            _windowLauncher = new Lazy<WindowLauncher>(container.Resolve<WindowLauncher>);
        }

        public bool ShowPatchUpdateEula(EulaAgreementInfo eulaAgreementInfo,
                                        KesEulaAgreementManager kesEulaAgreementManager)
        {
            return _windowLauncher.Value.ShowDialog<KesEulaAgreementView, KesEulaAgreementViewModel>(
                viewModelFactory: () =>
                                 {
                                     // OnType limits both overrides to the construction of
                                     // KesEulaAgreementViewModel, so other objects resolved along
                                     // the way get their usual registrations.
                                     return _container.Resolve<KesEulaAgreementViewModel>(
                                         new DependencyOverrides
                                         {
                                             { typeof(EulaAgreementInfo), eulaAgreementInfo },
                                             { typeof(KesEulaAgreementManager), kesEulaAgreementManager }
                                         }.OnType<KesEulaAgreementViewModel>());
                                 });
        }
    }
}
