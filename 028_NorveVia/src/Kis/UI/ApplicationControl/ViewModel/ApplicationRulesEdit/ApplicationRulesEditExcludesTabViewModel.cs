/*
 * Backs the exclusions tab of the application rule editor. The constructor puts the application's
 * path into canonical form and looks up an existing trusted-application entry by that path and the
 * module id. It wraps that entry, or a new one for the path, in an ExclusionListItemApp that the
 * view edits. Property changes on that item, other than icon and path changes, are passed on
 * through ExcludesSettingsChanged. Commit rebuilds the full list of application exclusions, puts
 * the edited entry into it and sends the list through the session, at most once per instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Common.Threading;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.Kis.UI.Services.Settings.TrustedApplications;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;

public sealed class ApplicationRulesEditExcludesTabViewModel : BaseViewModel
{
    private readonly TrustedApplicationsSettings _trustedApplicationsSettings;
    private readonly IApplicationControlSession _session;
    private readonly ComponentTracer _trace;
    private readonly bool _isSimFeatureAvailable;

    private bool _alreadyCommitted = false;

    public bool IsKesInStandalone { get; } = false;

    public ApplicationRulesEditExcludesTabViewModel(
        ApplicationInfo applicationInfo,
        IApplicationInfoProvider applicationInfoProvider,
        IApplicationControlSession session,
        IPlatformSettingsManager settingsManager,
        IProductFeaturesProvider productFeatures,
        ProductType productType)
    {
        Guard.ArgumentIsNotNull(applicationInfoProvider, nameof(applicationInfoProvider));
        Guard.ArgumentIsNotNull(productFeatures, nameof(productFeatures));

        _session = Guard.EnsureArgumentIsNotNull(session, nameof(session));
        _trustedApplicationsSettings = Guard.EnsureArgumentIsNotNull(settingsManager, nameof(settingsManager)).TrustedApplicationsSettings;
        ProductType = productType;
        _trace = ComponentTracer.Get("ApplicationControl", this, trackClassObject: false);
        LongPath.TryGetCanonicalName(applicationInfo.ExecModuleInfo.Path, out var applicationPath);
        EditItem = _trustedApplicationsSettings.TryGetTrustedApplication(applicationPath, id: applicationInfo.ExecModuleInfo.Id)
            .Lift(trustedApplication => new ExclusionListItemApp(trustedApplication, new AsyncLazyFactory(Task.Factory), applicationInfoProvider, ProductType))
            .UnwrapOrCreate(() => new ExclusionListItemApp(applicationPath, new AsyncLazyFactory(Task.Factory), applicationInfoProvider, ProductType));
        // Editability is read from CanChangeAnything once here, while the command's can-execute
        // check reads it each time it is asked.
        EditItem.IsEditable = CanChangeAnything;
        SubscribeEvents(EditItem);
        CommitCommand = new RelayCommand(Commit, () => CanChangeAnything);
        // The network exclusion is shown for the Contour product type whatever the feature flag
        // says; for other products it depends on that feature.
        ShowNetworkExclude = ProductType == ProductType.Contour || productFeatures.GetFeatureById(Platform.UI.Shell.Services.FeatureId.FirewallApplicationNetworkActivityStatisticsExclude).IsAvailable;
        _isSimFeatureAvailable = productFeatures.IsFeatureAvailable(Platform.UI.Shell.Services.FeatureId.ApplicationControlSimStatusEnabled);

        RaiseAllPropertiesChanged();
    }

    public event EventHandler ExcludesSettingsChanged;

    public bool CanChangeAnything => _trustedApplicationsSettings.CanChangeAnything;

    public ICommand CommitCommand { get; }

    public Platform.UI.Shell.Services.ProductType ProductType { get; }

    public bool ShowNetworkExclude { get; }

    public bool IgnoreApplicationActivity
    {
        get => EditItem.IgnoreApplicationActivity;
        set => EditItem.IgnoreApplicationActivity = value;
    }

    public bool IsFeatureTelemetryVisible => true;

    /// <summary>
    /// The SIM option needs both the feature and a Windows Server or multi-session host.
    /// </summary>
    public bool IsSimVisible => _isSimFeatureAvailable
                                && (OperatingSystemInfo.IsWindowsServer || OperatingSystemInfo.IsWindowsMultiSession);

    public ExclusionListItemApp EditItem { get; }

    private void Commit()
    {
        // A second Commit does nothing, even if EditItem has changed since. The flag is set only
        // after the session call, so an exception thrown there leaves the next Commit free to try
        // again.
        if (_alreadyCommitted)
        {
            return;
        }

        TrustedApplicationSettings editedOrNewApp = EditItem.ConvertItemToSettingsItem();

        // The list starts from every trusted application now in settings, so the session receives
        // the complete list, not only the edited entry.
        var applicationsExclusions = _trustedApplicationsSettings.TrustedApplications.Select(x => x.ToApplicationExclusions()).ToList();

        _trace.TraceInformation($"ToTrustedApplication() is {editedOrNewApp.FilePath}");

        // AddOrUpdateExclusions returns true on every path, so the list is sent even when the new
        // entry was not added.
        if (AddOrUpdateExclusions(applicationsExclusions, editedOrNewApp, EditItem.IsAnySettingSet))
        {
            _trace.TraceInformation($"Number of Exclusions - {applicationsExclusions.Count}");

            _session.SetApplicationsExclusions(applicationsExclusions);

            _trace.TraceInformation("TrustedApplications settings commited");
        }

        _alreadyCommitted = true;
    }

    private bool AddOrUpdateExclusions(List<TrustedApplicationSettings> applicationsExclusions, TrustedApplicationSettings editedOrNewApp, bool isAnySettingSet)
    {
        // Entries are matched by AppId only, and only the first match is replaced.
        var foundApp = applicationsExclusions.FirstOrDefault(app => app.AppId == editedOrNewApp.AppId);

        if (foundApp == null)
        {
            // A new entry with no settings set is not added. An existing entry is still replaced
            // even when no settings remain set on the edited item.
            if (isAnySettingSet)
                applicationsExclusions.Add(editedOrNewApp);
            else
                _trace.TraceInformation("Not added because not any settings set");
        }
        else
        {
            // Removing and then adding moves the edited entry to the end of the list.
            applicationsExclusions.Remove(foundApp);
            applicationsExclusions.Add(editedOrNewApp);
        }

        return true;
    }
    private void OnEditItemSettingsChanged(object sender, PropertyChangedEventArgs e)
    {
        // Icon and path changes are filtered out; every other property change is forwarded with
        // the item as sender.
        if (e.PropertyName != nameof(ExclusionListItemApp.FileIcon) &&
            e.PropertyName != nameof(ExclusionListItemApp.FileIconLarge) &&
            e.PropertyName != nameof(ExclusionListItemApp.FilePath))
        {
            ExcludesSettingsChanged?.Invoke(sender, e);
        }
    }

    private void SubscribeEvents(ExclusionListItemApp editItem)
    {
        // The handler is attached through WeakEventHandler.Wrap, and its cleanup delegate detaches
        // the wrapper from this item's PropertyChanged.
        editItem.PropertyChanged += WeakEventHandler.Wrap(
            eh: OnEditItemSettingsChanged,
            cleanup: eh => editItem.PropertyChanged -= eh);
    }
}
