/*
 * Scrolls the password field into view when the wizard reports that moving to the next page failed
 * because the credentials were wrong. Activate and Deactivate must be called in pairs, because
 * each Activate call adds another event handler.
 */
using NorveVia.Kis.UI.Backup.Services.Wizard;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Controls;
using System;
using System.Windows.Controls;
using System.Windows.Threading;

namespace NorveVia.Kis.UI.Backup.View.BackupWizard
{
  public sealed partial class ScheduleSettings : UserControl, IActivationAware
  {
    private readonly IWizardEventProvider _scheduleSettingsViewModel;
    private readonly Lazy<PasswordInput> _passwordInput;

    public void Activate()
    {
      _scheduleSettingsViewModel.MovedToNextPage += OnMovedToNextPage;
    }

    public void Deactivate()
    {
      _scheduleSettingsViewModel.MovedToNextPage -= OnMovedToNextPage;
    }

    private void OnMovedToNextPage(MoveToNextPageResult moveResult)
    {
      if (moveResult == MoveToNextPageResult.CredentialsWrong)
      {
        // Queued on the UI dispatcher at Normal priority, so the scroll runs after this handler
        // returns. Reading Value creates the lazy input on first use.
        Executers.InUiAsync(() => _passwordInput.Value?.BringIntoView(), DispatcherPriority.Normal);
      }
    }
  }
}
