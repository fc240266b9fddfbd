using System;
using System.Globalization;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;

/// <summary>
/// The view filters of the application windows, kept in the current user's product registry key.
/// Each window keeps its own values, under value names that start with the owner name it passes
/// (its view model's type name); a value never stored reads as its type's default.
/// </summary>
public sealed class ApplicationFilterPersistenceStorage : PersistentStorageBase
{
    public ApplicationFilterPersistenceStorage(IRegistry registry)
        : base(new RegistryStorageService(Constants.CurrentUserProductRegistryPath, registry))
    {
    }

    public ApplicationManagerViewSettings GetApplicationFilterState(string ownerName) =>
        new ApplicationManagerViewSettings
        {
            DisplayGroups = ReadBoolean(ownerName, nameof(ApplicationManagerViewSettings.DisplayGroups)),
            HideSystemApplications = ReadBoolean(ownerName, nameof(ApplicationManagerViewSettings.HideSystemApplications)),
            HideNorveViaApplications = ReadBoolean(ownerName, nameof(ApplicationManagerViewSettings.HideNorveViaApplications)),
            ShowNetworkApplicationsOnly = ReadBoolean(ownerName, nameof(ApplicationManagerViewSettings.ShowNetworkApplicationsOnly)),
        };

    public void SaveApplicationFilterState(string ownerName, ApplicationManagerViewSettings settings)
    {
        Save(Key(ownerName, nameof(settings.DisplayGroups)), settings.DisplayGroups);
        Save(Key(ownerName, nameof(settings.HideSystemApplications)), settings.HideSystemApplications);
        Save(Key(ownerName, nameof(settings.HideNorveViaApplications)), settings.HideNorveViaApplications);
        Save(Key(ownerName, nameof(settings.ShowNetworkApplicationsOnly)), settings.ShowNetworkApplicationsOnly);
    }

    public void LoadApplicationActivityViewSettings(string ownerName, ApplicationActivityViewSettings settings)
    {
        settings.ShowSystemProcesses = ReadBoolean(ownerName, nameof(settings.ShowSystemProcesses));
        settings.ShowKisProcesses = ReadBoolean(ownerName, nameof(settings.ShowKisProcesses));
        settings.ViewType = (ActivityViewType)Convert.ToInt32(Read(Key(ownerName, nameof(settings.ViewType))) ?? 0,
            CultureInfo.InvariantCulture);
        settings.FilteringText = Read(Key(ownerName, nameof(settings.FilteringText))) as string ?? string.Empty;
    }

    public void SaveApplicationActivityViewSettings(string ownerName, ApplicationActivityViewSettings settings)
    {
        Save(Key(ownerName, nameof(settings.ShowSystemProcesses)), settings.ShowSystemProcesses);
        Save(Key(ownerName, nameof(settings.ShowKisProcesses)), settings.ShowKisProcesses);
        Save(Key(ownerName, nameof(settings.ViewType)), (int)settings.ViewType);
        Save(Key(ownerName, nameof(settings.FilteringText)), settings.FilteringText ?? string.Empty);
    }

    private bool ReadBoolean(string ownerName, string name) =>
        Convert.ToBoolean(Read(Key(ownerName, name)) ?? false, CultureInfo.InvariantCulture);

    private static string Key(string ownerName, string name) => ownerName + "." + name;
}
