/*
 * Represents one application under one category in the parental-control applications tree,
 * wrapping the native application and editing its restriction in place. Its effective blocked
 * state combines the owning category's state, the application's always-block flag and any enabled
 * schedule, and a blocked category takes precedence. Changes made through IsBlocked, the commands
 * or CommitScheduleRestriction are written to the restriction, sent to the settings controller for
 * the user, and then announced as ItemState changes. The owning category calls
 * OnCategoryStateChanged so the item refreshes when only the category changed.
 */
using System;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.ParentalControl.ViewModel;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using Category = NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.Category;
using Restriction = NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.Restriction;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
    using System.Windows.Media;

    public class ApplicationItem : ApplicationTreeItem
{
    private readonly ApplicationCategory _categoryOwner;
    private readonly ApplicationSettingsController _applicationSettingsController;
    private readonly string _userId;

    public ApplicationItem(
        Platform.NativeInterop.Eka.Cf.ParentalControl.Application application,
        ApplicationCategory categoryOwner,
        ApplicationSettingsController applicationSettingsController,
        ViewNavigator viewNavigator, string userId)
    {
        Guard.ArgumentIsNotNull(application, null, nameof (application));
        Guard.ArgumentIsNotNull(categoryOwner, null, nameof (categoryOwner));
        Guard.ArgumentIsNotNull(applicationSettingsController, null, nameof (applicationSettingsController));
        Guard.ArgumentIsNotNullOrEmpty(userId, "userId must not be null or empty", nameof (userId));
        
        _userId = userId;
        _applicationSettingsController = applicationSettingsController;
        _categoryOwner = categoryOwner;
        Application = application;
        Id = application.ApplicationId;
        Name = GetApplicationName(application);
        Path = application.Path;

        // _categoryOwner must already be assigned here, because this trace reads IsBlocked, which
        // depends on the category state.
        ParCtrlTrace.Tracer.TraceInformation(
            $"ApplicationUsage: Create ApplicationItem: " +
            $"Name = {Name}, IsBlocked = {IsBlocked}, " +
            $"BlockAlways = {application.Restriction.IsBlocked}, " +
            $"CategoryState = {_categoryOwner.State}, " +
            $"Schedule = {IsScheduleEnabled}");

        Icon = CreateFileIcon(application.Path);

        // All three commands are disabled while the category is blocked. BlockByRules opens the
        // restriction dialog for this item instead of changing its state directly.
        Commands.AddRange(new[]
        {
            new ApplicationTreeItemCommand(ApplicationTreeItemCommandType.Allow, () => IsBlocked = false,
                                           () => !IsBlockedByCategory),
            new ApplicationTreeItemCommand(ApplicationTreeItemCommandType.BlockAlways, () => IsBlocked = true,
                                           () => !IsBlockedByCategory),
            new ApplicationTreeItemCommand(ApplicationTreeItemCommandType.BlockByRules,
                                           () => viewNavigator.ShowParentalControlApplicationUsageRestrictionDialog(this, _userId),
            () => !IsBlockedByCategory),
        });
    }

    public Platform.NativeInterop.Eka.Cf.ParentalControl.Application Application { get; private set; }
    /// <summary>
    /// Reads through to Application, so the edits below change the wrapped application's own
    /// restriction object.
    /// </summary>
    private Restriction Restriction => Application.Restriction;

    public ulong Id { get; private set; }
    public string Name { get; private set; }
    public string Path { get; private set; }
    public ImageSource Icon { get; private set; }

    public ApplicationCategory Category => _categoryOwner;
    public bool IsBlockedByCategory => _categoryOwner.State == ApplicationCategoryState.Blocked;
    private bool IsScheduleEnabled => Restriction.ScheduleRestriction.AnyTimeRestictionEnabled();

    public bool IsBlocked
    {
        // True if any of the three sources blocks, so an item in an allowed category with an
        // enabled schedule still reads as blocked.
        get => _categoryOwner.State == ApplicationCategoryState.Blocked ||
               Restriction.IsBlocked || Restriction.ScheduleRestriction.AnyTimeRestictionEnabled();
        set
        {
            // While the category is blocked, the item's own restriction is left untouched and
            // nothing is committed.
            if (_categoryOwner.State == ApplicationCategoryState.Blocked)
            {
                ParCtrlTrace.Tracer.TraceInformation(
                    $"ApplicationUsage: " +
                    $"Set ApplicationItem.IsBlocked = {value}: " +
                    $"Cannot change application restriction due to category is blocked: " +
                    $"Name = {Name}, " +
                    $"BlockAlways = {Application.Restriction.IsBlocked}, " +
                    $"CategoryState = {_categoryOwner.State}, " +
                    $"Schedule = {IsScheduleEnabled}");
                return;
            }

            Restriction.IsBlocked = value;
            // Both values clear the schedule: true becomes block always and false becomes fully
            // allowed, so the item never keeps a schedule after this setter.
            Restriction.ScheduleRestriction.DisableAllTimeRestrictions();

            ParCtrlTrace.Tracer.TraceInformation(
                $"ApplicationUsage: " +
                $"Set ApplicationItem.IsBlocked = {value}: " +
                $"Name = {Name}, " +
                $"BlockAlways = {Restriction.IsBlocked}, " +
                $"CategoryState = {_categoryOwner.State}, " +
                $"Schedule = {IsScheduleEnabled}");

            _applicationSettingsController.CommitApplicationRestriction(this, _userId);
            // Notifications are raised only after the commit, so listeners re-reading the state
            // see the restriction that was saved.
            RaiseIsBlockedChanged();
        }
    }

    private void RaiseIsBlockedChanged()
    {
        RaisePropertyChanged(nameof (ItemState));
        RaisePropertyChanged(nameof (IsBlockedByCategory));
    }

    /// <summary>
    /// For example, with the category allowed, the flag false and one time restriction enabled, the
    /// result is IsBlockedByRules; blocking the category turns the same item into IsBlockedAlways.
    /// </summary>
    protected override ApplicationTreeItemState GetItemState()
    {
        if (_categoryOwner.State == ApplicationCategoryState.Blocked || Restriction.IsBlocked)
        {
            return ApplicationTreeItemState.IsBlockedAlways;
        }
        else if (Restriction.ScheduleRestriction.AnyTimeRestictionEnabled())
        {
            return ApplicationTreeItemState.IsBlockedByRules;
        }

        return ApplicationTreeItemState.IsAllowed;
    }

    public void CommitScheduleRestriction()
    {
        // Clearing the always flag lets the current schedule govern the item. Unlike the IsBlocked
        // setter, this path does not check the category state.
        Restriction.IsBlocked = false;

        ParCtrlTrace.Tracer.TraceInformation(
            $"ApplicationUsage: " +
            $"Save schedule for application: " +
            $"Name = {Name}, " +
            $"BlockAlways = {Restriction.IsBlocked}, " +
            $"Schedule = {IsScheduleEnabled}:{Restriction.ScheduleRestriction.FieldsToString()}");

        _applicationSettingsController.CommitApplicationRestriction(this, _userId);
        RaiseIsBlockedChanged();
    }

    public void OnCategoryStateChanged()
    {
        // Nothing is committed here, because the category has already saved its own restriction.
        RaiseIsBlockedChanged();
    }

    private static string GetApplicationName(Platform.NativeInterop.Eka.Cf.ParentalControl.Application application)
    {
        try
        {
            // Falls back to the file name taken from the path when there is no localized name; if
            // that throws, the exception goes to ExceptionPolicy and the full path is used as the
            // name.
            return string.IsNullOrEmpty(application.LocalizedName)
                       ? LongPathFile.GetFileName(application.Path)
                       : application.LocalizedName;
        }
        catch (Exception e)
        {
            ExceptionPolicy.ProcessExceptionInViewModel(e);
            return application.Path;
        }
    }

    /// <summary>
    /// Static and memoized, so all items share one function keyed by path string, and an icon is
    /// retrieved once per distinct path.
    /// </summary>
    private static readonly Func<string, ImageSource> CreateFileIcon = FuncMemoizer.ConcurrentMemoize<string, ImageSource>(
        path => IconRetriever.GetIcon(path, NativeIconSize.Small));
}
}
