/*
 * Tells whether any view of a password-protected area (parental control, backup or reports) is
 * currently visible, by checking fixed lists of full type names against VisibleViewsController.
 */
using System.Linq;
using NorveVia.Kis.UI.Reporting.View;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.Password
{
    public sealed class PasswordProtectedViewsInfoProvider
    {
        private readonly VisibleViewsController _visibleViewsController;

        /// <summary>
        /// Names are matched as strings and must equal the views' full type names exactly. The
        /// reports entry comes from typeof and follows a rename, while these literals do not.
        /// </summary>
        private readonly string[] _parentalControlPasswordProtectedViews =
        [
            "NorveVia.Kis.UI.ParentalControl.View.Accounts",
            "NorveVia.Kis.UI.ParentalControl.View.AccountMainPage"
        ];

        private readonly string[] _backupPasswordProtectedViews =
        [
            "NorveVia.Kis.UI.Backup.View.Backup",
            "NorveVia.Kis.UI.Backup.View.StorageList",
            "NorveVia.Kis.UI.Backup.View.StorageSettingsWizard.StorageSettingsWizard",
            "NorveVia.Kis.UI.Backup.View.CleanupStorageDialog"
        ];

        private readonly string[] _reportsPasswordProtectedViews =
        [
            typeof(NewReportsWindow).FullName!
        ];

        public PasswordProtectedViewsInfoProvider(VisibleViewsController visibleViewsController)
        {
            Guard.ArgumentIsNotNull(visibleViewsController);
            _visibleViewsController = visibleViewsController;
        }

        public bool IsParentalControlViewVisible() => IsAnyViewVisible(_parentalControlPasswordProtectedViews);

        public bool IsBackupViewVisible() => IsAnyViewVisible(_backupPasswordProtectedViews);

        public bool IsReportsViewVisible() => IsAnyViewVisible(_reportsPasswordProtectedViews);

        /// <summary>
        /// Returns true as soon as one name in the list is reported visible, because Any stops at
        /// the first match.
        /// </summary>
        private bool IsAnyViewVisible(string[] viewTypes) => viewTypes.Any(_visibleViewsController.IsViewVisible);
    }
}
