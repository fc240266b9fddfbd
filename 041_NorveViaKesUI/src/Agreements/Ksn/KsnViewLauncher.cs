/*
 * Opens the Ksn settings, regulations and agreements screens. Settings and regulations are shown
 * as pages in the main window. Agreements open in a separate window, whose view model is resolved
 * from the container with a KesKsnAgreementManager built for the given settings or startup info.
 * The window launcher and the main-window navigation are resolved lazily, so building this
 * launcher resolves neither of them.
 */
using NorveVia.Kes.UI.Agreements.Ksn.Service;
using NorveVia.Kes.UI.Agreements.Ksn.View;
using NorveVia.Kes.UI.Agreements.Ksn.ViewModel;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Settings.View.Additional.Ksn;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn;
using KsnSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn.Settings;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.ViewNavigation;
using System;
using System.Windows;

namespace NorveVia.Kes.UI.Agreements.Ksn;

public class KsnViewLauncher : IKsnViewLauncher
{
    private readonly Lazy<WindowLauncher> _windowLauncher;
    private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
    private readonly IUnityContainer _container;

    public KsnViewLauncher(IUnityContainer container)
    {
        container.ArgumentIsNotNull();
        _container = container;
        // The Resolve method group is the factory, so the container is asked for the service only
        // when Value is first read.
        _windowLauncher = new Lazy<WindowLauncher>(container.Resolve<WindowLauncher>);
        _navigationInMainWindow = new Lazy<NavigationInMainWindow>(container.Resolve<NavigationInMainWindow>);
    }

    public void ShowKesKsnSettings()
    {
        _navigationInMainWindow.Value
           .ShowInMainWindow<KesKsnSettingsPage>();
    }

    public void ShowKesKsnAgreements(ICompatibilityLayerSettings<KsnSettings> settings)
    {
        settings.ArgumentIsNotNull();

        // The manager is resolved once, outside the factory, with the caller's settings overriding
        // the injected dependency. The view-model factory then reuses this same instance.
        var kesKsnAgreementManager = _container.Resolve<KesKsnAgreementManager>(new DependencyOverride<ICompatibilityLayerSettings<KsnSettings>>(settings));

        _windowLauncher.Value.ShowWindow<KesKsnAgreementsPage, KesKsnAgreementsViewModel>(() => _container.Resolve<KesKsnAgreementsViewModel>(new DependencyOverride<KesKsnAgreementManager>(kesKsnAgreementManager)));
    }

    public void ShowKesKsnAgreements(KsnAgreementStartupInfo startupInfo)
    {
        startupInfo.ArgumentIsNotNull();

        // Here the settings come from the registered IKesSettingsManager, and the startup info is
        // passed to the manager as a second override.
        var kesKsnAgreementManager = _container.Resolve<KesKsnAgreementManager>(new DependencyOverride<KsnAgreementStartupInfo>(startupInfo),
            new DependencyOverride<ICompatibilityLayerSettings<KsnSettings>>(_container.Resolve<IKesSettingsManager>().KesKsnSettings));

        _windowLauncher.Value.ShowWindow<KesKsnAgreementsPage, KesKsnAgreementsViewModel>(() => _container.Resolve<KesKsnAgreementsViewModel>(new DependencyOverride<KesKsnAgreementManager>(kesKsnAgreementManager)));
    }

    public void ShowKesKsnRegulations()
    {
        _navigationInMainWindow.Value
           .ShowInMainWindow<KesKsnRegulationsPage>();
    }
}
