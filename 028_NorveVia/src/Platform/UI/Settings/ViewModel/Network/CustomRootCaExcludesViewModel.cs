/*
 * Edits the traffic monitor's custom root CA certificate list as a checkable list. Certificates
 * are added from files, and edits go through a commitable settings value that Save commits.
 * Value-changed events are moved to the UI thread and throttled before the base class reloads the
 * list. Each reload also refreshes the read-only state from the settings' Mandatory flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Password;
using TrafficMonitorCA = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings.CustomRootCA;
using TrafficMonitorSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings.Settings;

namespace NorveVia.Platform.UI.Settings.ViewModel.Network;

/// <summary>
/// Maps between list rows and settings records through the overrides below. Certificate names act
/// as the key fields.
/// </summary>
public sealed class CustomRootCaExcludesViewModel : CheckableItemsListViewModel<CustomRootCaExcludeItemViewModel, TrafficMonitorCA, TrafficMonitorSettings>
{
    private readonly ICommitableConfigurableValue<TrafficMonitorSettings> _settings;
    private readonly UiEventThrottle _throttler;

    public BrowseFileOrFolderRequest OpenCertificateFileInteractionRequest { get; } = new();

    public CustomRootCaExcludesViewModel(
        ICommitableConfigurableValue<TrafficMonitorSettings> settings,
        Func<CustomRootCaExcludeItemViewModel> customRootCaExcludeItemViewModelFactory,
        IPasswordAllowanceChecker passwordAllowanceChecker)
        : base(customRootCaExcludeItemViewModelFactory, passwordAllowanceChecker)
    {
        Guard.ArgumentIsNotNull(settings);
        // A mandatory certificate list makes the editor read-only from the start.
        IsReadOnly = settings.Value.CustomRootCA.Certificates.Mandatory;
        _settings = settings;
        SubscribeEvents(settings);
        // Repeated settings changes call Update on this throttle, configured with 50 ms, and the
        // reload runs through UpdateCustomRootCaSettingsAsync.
        _throttler = new(UpdateCustomRootCaSettingsAsync, TimeSpan.FromMilliseconds(50));
        CancelChangesCommand = new DelegateCommand(CloseWindow);
        // Save is enabled by whether the settings value reports uncommitted changes.
        SaveChangesCommand = new ObservableCommand(SaveChanges, () => HasUncommitedChanges);
        // Adding from a file is disabled while the list is read-only.
        AddCertificateFromFileCommand = new DelegateCommand(AddCertificateFromFile, () => !IsReadOnly);
    }

    /// <summary>
    /// Every edit to the settings list goes through Configure on the commitable value. It becomes
    /// permanent only when Commit runs.
    /// </summary>
    protected override void ApplySettingsItemList(Action<IList<TrafficMonitorCA>> change) => _settings.Configure(settings => change(settings.CustomRootCA.Certificates.Value));
    protected override TrafficMonitorCA ConvertListItemToSettingsItem(CustomRootCaExcludeItemViewModel listItem) => listItem.ToCustomRootCa();
    protected override CustomRootCaExcludeItemViewModel ConvertSettingsItemToListItem(TrafficMonitorCA settingsItem)
    {
        var item = ListItemFactory();
        item.FromSettings(settingsItem);
        return item;
    }
    protected override IList<TrafficMonitorCA> GetSettingsItemList() => _settings.Value.CustomRootCA.Certificates.Value;
    /// <summary>
    /// Compares names ordinally, so "Root.cer" and "root.cer" are different keys and byte content
    /// is ignored.
    /// </summary>
    protected override bool IsEqualByKeyFields(CustomRootCaExcludeItemViewModel item1, CustomRootCaExcludeItemViewModel item2) => string.Equals(item1.CertName, item2.CertName, StringComparison.Ordinal);
    protected override string ListItemToString(CustomRootCaExcludeItemViewModel listItem) => $"Custom root ca certificate - {listItem.CertName}";
    protected override string GetSettingsName() => "TrafficMonitorSettings.CustomRootCA.Certificates";
    /// <summary>
    /// Calls the throttle instead of reloading at once.
    /// </summary>
    protected override void OnSettingsChanged() => _throttler.Update();

    /// <summary>
    /// The base refresh runs first. IsReadOnly is then re-read and announced, because it can change
    /// when settings change.
    /// </summary>
    protected override void OnSettingsChangedCore()
    {
        base.OnSettingsChangedCore();
        IsReadOnly = _settings.Value.CustomRootCA.Certificates.Mandatory;
        RaisePropertyChanged(nameof(IsReadOnly));
    }

    public ICommand CancelChangesCommand { get; }
    public ICommand SaveChangesCommand { get; }
    public ICommand AddCertificateFromFileCommand { get; }

    public bool CloseWindowFlag { get; private set; }
    /// <summary>
    /// Reads the settings value directly; OnSettingsConfigured announces changes to it.
    /// </summary>
    public bool HasUncommitedChanges => _settings.HasChanges;

    private void AddCertificateFromFile()
    {
        // The request passes back the chosen file path, which is handed to ReadCertificateBytes.
        OpenCertificateFileInteractionRequest.Raise(resultPath => ReadCertificateBytes(resultPath));
    }

    /// <summary>
    /// Adds the file as a certificate named after its file name: "C:\certs\root.cer" becomes
    /// "root.cer". Read or add failures are traced and swallowed.
    /// </summary>
    private void ReadCertificateBytes(string filePath)
    {
        Trace.TraceInformation($"Read certificate from file {filePath}");

        try
        {
            var certificateBytes = File.ReadAllBytes(filePath);
            var certificateName = Path.GetFileName(filePath);

            Trace.TraceInformation($"Certificate name {certificateName}");

            TrafficMonitorCA customRootCa = new() { Name = certificateName };
            customRootCa.Certificate.AddRange(certificateBytes);

            var customRootCaViewModel = ConvertSettingsItemToListItem(customRootCa);
            // A file whose name is already listed is not added again. Adding root.cer twice only
            // logs a warning the second time.
            if (!Contains(Items, customRootCaViewModel))
            {
                Items.Add(customRootCaViewModel);
                ApplySettingsItemList(settingsItemList =>
                {
                    // The settings list is checked again on its own because it can hold entries
                    // that are not in the view list.
                    if (!Contains(settingsItemList, customRootCaViewModel))
                    {
                        settingsItemList.Add(customRootCa);
                    }
                    else
                    {
                        Trace.TraceWarning($"CustomRootCa with name {certificateName} already exists settings");
                    }
                });
            }
            else
            {
                Trace.TraceWarning($"CustomRootCa with name {certificateName} already exists in view list");
            }
        }
        catch (Exception exc)
        {
            exc.TraceExceptionSuppressed($"Failed to add custom root certificate from {filePath}");
        }
    }

    private void SaveChanges()
    {
        // Commits pending changes, then signals the window to close.
        _settings.Commit();
        CloseWindow();
    }

    private void CloseWindow()
    {
        // The view watches this flag to close. Cancel only sets it and never calls Commit.
        CloseWindowFlag = true;
        RaisePropertyChanged(nameof(CloseWindowFlag));
    }

    private void SubscribeEvents(ICommitableConfigurableValue<TrafficMonitorSettings> settings)
    {
        // Each handler is wrapped together with a callback that removes it from the event.
        settings.Configured += WeakEventHandler.Wrap(OnSettingsConfigured, eh => settings.Configured -= eh);
        settings.ValueChanged += WeakEventHandler.Wrap<Action<TrafficMonitorSettings, TrafficMonitorSettings>>(OnSettingsValueChanged, eh => settings.ValueChanged -= eh);
    }

    /// <summary>
    /// Settings can change off the UI thread, so handling is moved onto the UI thread before it
    /// reaches the throttle.
    /// </summary>
    private void OnSettingsValueChanged(TrafficMonitorSettings oldSettings, TrafficMonitorSettings newSettings) => InUiAsync(OnSettingsChanged);
    private void OnSettingsConfigured() => RaisePropertyChanged(nameof(HasUncommitedChanges));
    /// <summary>
    /// The throttle's target runs the base reload on the UI thread.
    /// </summary>
    private Task UpdateCustomRootCaSettingsAsync() => InUiAsync(() => base.OnSettingsChanged());
}
