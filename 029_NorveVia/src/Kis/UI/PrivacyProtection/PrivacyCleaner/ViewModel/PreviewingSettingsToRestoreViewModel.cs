/*
 * Restore-preview page over the base issue tree: its restore command is enabled only while
 * IsIssueSelected is true, and when executed it opens the restoring page through the launcher. It
 * keeps no state beyond the base class and this command.
 */
using System.Linq.Expressions;
using System.Windows.Input;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.PrivacyCleaner.Service;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Localization.Services.Statistics;


namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.ViewModel;

[UiEventStatistics]
public sealed class PreviewingSettingsToRestoreViewModel : SecurityIssuesTreeModel
{
    public PreviewingSettingsToRestoreViewModel(PrivacyCleanerService privacyCleanerService, IPrivacyCleanerLauncher privacyCleanerLauncher) 
        : base(privacyCleanerService)
    {
        Guard.ArgumentIsNotNull(privacyCleanerLauncher);

        RestoreCommand = new ObservableCommand(() =>
        {
            privacyCleanerLauncher.ShowRestoringPrivacyCleaner();
        }, () => IsIssueSelected);
    }

    public ICommand RestoreCommand { get; private set; }
}
