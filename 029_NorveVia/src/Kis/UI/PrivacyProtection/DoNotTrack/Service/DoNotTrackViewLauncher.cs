/*
 * Opens the Do Not Track pages in the main window. The navigation helper sits behind a Lazy, so it
 * is created the first time a Show method runs, not when the launcher is built. The advanced
 * settings page and the exclusions page get their view models from the Unity container. For those
 * pages the caller's settings, and for advanced settings also the deferred-changes view model, are
 * injected as dependency overrides. The other two pages are shown by type, with navigation
 * parameters only.
 */
using System;
using System.Collections.Generic;

using JetBrains.Annotations;

using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.View.Protection.DoNotTrack;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.DoNotTrack;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.Kis.UI.Common.Services.Navigation;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Kis.UI.PrivacyProtection.DoNotTrack.Service
{
  public sealed class DoNotTrackViewLauncher : IDoNotTrackViewLauncher
  {
    /// <summary>
    /// This is read through Value on every call, but the wrapped instance is created only once, on
    /// first access.
    /// </summary>
    private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
    private readonly IUnityContainer _container;

    public DoNotTrackViewLauncher([NotNull] Lazy<NavigationInMainWindow> navigationInMainWindow, [NotNull] IUnityContainer container)
    {
      Guard.ArgumentIsNotNull(navigationInMainWindow, nameof(navigationInMainWindow));
      Guard.ArgumentIsNotNull(container, nameof(container));
      _navigationInMainWindow = navigationInMainWindow;
      _container = container;
    }

    public void ShowDoNotTrackSettings()
    {
      _navigationInMainWindow.Value.ShowInMainWindow<DoNotTrackSettingsPage>();
    }

    public void ShowDoNotTrackAdvancedSettings(ICommitableConfigurableValue<TaskSettings> settings, IDefferedChangesViewModel defferedChangesVm)
    {
      Guard.ArgumentIsNotNull(settings, nameof(settings));

      // Each override makes the container use the given instance for one constructor dependency of
      // the view model, instead of resolving that dependency itself.
      _navigationInMainWindow.Value.ShowInMainWindow<DoNotTrackAdvancedSettingsPage, DoNotTrackAdvancedSettingsViewModel>(
        _container,
        ConfirmationSettingsControl.CreateNavigationParameter(defferedChangesVm),
        MakeResolverOverride(defferedChangesVm),
        MakeResolverOverride(settings));
    }

    public void ShowDoNotTrackSites(SiteType type, IDefferedChangesViewModel defferedChangesViewModel)
    {
      // The enum is passed as text, by its member name, under the siteType key.
      var parameters = new Dictionary<string, string> { { "siteType", type.ToString() } };
      _navigationInMainWindow.Value.ShowInMainWindow<DoNotTrackSiteListPage>(
        ConfirmationSettingsControl.CreateNavigationParameter(defferedChangesViewModel), 
        parameters);
    }

    public void ShowDoNotTrackExclusions(ICommitableConfigurableValue<TaskSettings> settings, IDefferedChangesViewModel defferedChangesVm)
    {
      Guard.ArgumentIsNotNull(settings, nameof(settings));

      _navigationInMainWindow.Value.ShowInMainWindow<DoNotTrackExclusionsPage, DoNotTrackExclusionsViewModel>(
        _container,
        ConfirmationSettingsControl.CreateNavigationParameter(defferedChangesVm),
        MakeResolverOverride(settings));
    }

    /// <summary>
    /// T is inferred from the argument's declared type. Passing an IDefferedChangesViewModel
    /// variable therefore yields an override for that interface, not for the object's runtime
    /// class.
    /// </summary>
    private ResolverOverride MakeResolverOverride<T>(T dependency) => new DependencyOverride<T>(dependency);
  }
}
