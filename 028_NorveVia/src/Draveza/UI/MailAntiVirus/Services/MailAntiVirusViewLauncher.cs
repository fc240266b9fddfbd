/*
 * Opens Mail Anti-Virus settings pages in the main window through a navigation service that is
 * resolved lazily on first use. The main settings page is shown by type alone. The attachments
 * filter page is resolved from the Unity container, given a view model built with the caller's
 * settings injected, and shown with a navigation parameter built from the deferred-changes view
 * model.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.Platform.UI.Settings.View.Protection.MailAntivirus;
using NorveVia.Platform.UI.Settings.ViewModel.Protection.MailAntivirus;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Core.Services.Configurable;


namespace NorveVia.Kis.UI.MailAntiVirus.Services
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.Settings;

    public sealed class MailAntiVirusViewLauncher : IMailAntiVirusViewLauncher
    {
        public MailAntiVirusViewLauncher(
            System.Lazy<NavigationInMainWindow> navigationInMainWindow,
            IUnityContainer container)
        {
            
            Guard.ArgumentIsNotNull(navigationInMainWindow, nameof(navigationInMainWindow));
            Guard.ArgumentIsNotNull(container, nameof(container));

            _navigationInMainWindow = navigationInMainWindow;
            _container = container;
        }

        public void ShowMailAntiVirusSettings() => _navigationInMainWindow.Value.ShowInMainWindow<MailAvSettingsPage>();

        public void ShowMailAntivirusAttachmentsFilters(ICommitableConfigurableValue<Settings> settings, IDefferedChangesViewModel defferedChangesViewModel)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));
            // The page is resolved without overrides; only its view model receives the settings
            // instance.
            var attachmentsPage = _container.Resolve<AttachmentsFilterActionsPage>();
            attachmentsPage.DataContext = MakeViewModel<AttachmentsFilterActionsViewModel>(settings);
            _navigationInMainWindow.Value.ShowInMainWindow(attachmentsPage, ConfirmationSettingsControl.CreateNavigationParameter(defferedChangesViewModel));
        }

        /// <summary>
        /// The override is keyed by ICommitableConfigurableValue&lt;Settings&gt;, so any dependency
        /// of that type in TViewModel's resolve gets the caller's instance.
        /// </summary>
        private TViewModel MakeViewModel<TViewModel>(ICommitableConfigurableValue<Settings> settings)
        {
            return _container.Resolve<TViewModel>(new DependencyOverride<ICommitableConfigurableValue<Settings>>(settings));
        }
        private readonly System.Lazy<NavigationInMainWindow> _navigationInMainWindow;
        private readonly IUnityContainer _container;
    }
}
