/*
 * Asks the user for local administrator credentials through the ICredentials service and returns
 * them as a NetworkCredential. The prompt gets the product name as its title and four messages
 * from the PatchManagement localization scope. Its owner is the first window in VisibleWindows
 * whose IsWindowVisible is set.
 */
using NorveVia.Kis.UI.Common;
using System.Linq;
using System.Net;
using NorveVia.Kis.UI.Common;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
using ICredentials = NorveVia.UI.Core.Services.ICredentials;

namespace NorveVia.UI.Core.Security
{
    public sealed class PatchManagementCredentials
    {
        private readonly VisibleWindows _visibleWindows;
        private readonly IProductNameProvider _productNameProvider;
        private readonly ICredentials _credentials;

        public PatchManagementCredentials(VisibleWindows visibleWindows, IProductNameProvider productNameProvider, ICredentials credentials)
        {
            _visibleWindows = visibleWindows.EnsureArgumentIsNotNull();
            _productNameProvider = productNameProvider.EnsureArgumentIsNotNull();
            _credentials = credentials.EnsureArgumentIsNotNull();
        }

        public NetworkCredential GetLocalAdminCredentialsForUpdateThirdPartyApplications()
        {
            // activeWindow is null when no window is visible, and the null-conditional then passes
            // a null owner to GetCredentials.
            var activeWindow = _visibleWindows.Windows.FirstOrDefault(window => window.IsWindowVisible);

            // The localizer is fetched on every call. Each of the four strings goes through
            // EnsureIsNotNull with a message naming the scope and the key it was read from.
            var localizer = LocalizationManager.GetLocalizer<IStringLocalizer>("PatchManagement");

            return _credentials.GetCredentials(activeWindow?.Window,
                _productNameProvider.GetProductName(),
                localizer.GetString("AdminCredentials_Message").EnsureIsNotNull(
                    $"The scope '{localizer.ScopeInfo.Scope}' not contains 'AdminCredentials_Message' key."),
                localizer.GetString("AdminCredentials_IncorrectPasswordMessage").EnsureIsNotNull(
                    $"The scope '{localizer.ScopeInfo.Scope}' not contains 'AdminCredentials_IncorrectPasswordMessage' key."),
                localizer.GetString("AdminCredentials_UserIsNotLcalAdminMessage").EnsureIsNotNull(
                    $"The scope '{localizer.ScopeInfo.Scope}' not contains 'AdminCredentials_UserIsNotLcalAdminMessage' key."),
                localizer.GetString("AdminCredentials_UserAccountRestrictionMessage").EnsureIsNotNull(
                    $"The scope '{localizer.ScopeInfo.Scope}' not contains 'AdminCredentials_UserAccountRestrictionMessage' key."));
        }
    }
}
