/*
 * Schedule settings wizard page that listens for the wizard's MovedToNextPage results only between
 * Activate and Deactivate. When a move fails with CredentialsWrong, it scrolls the page's password
 * input into view and requests focus on it.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Backup.Services.Wizard;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.Kis.UI.Backup.View.BackupWizard
{
	public sealed partial class ScheduleSettings : IActivationAware
	{
		private readonly IWizardEventProvider _scheduleSettingsViewModel;

		public ScheduleSettings(IWizardEventProvider wizardEventProvider)
		{
			_scheduleSettingsViewModel = Guard.EnsureArgumentIsNotNull(wizardEventProvider, null, nameof(wizardEventProvider));
			InitializeComponent();
		}

		/// <summary>
		/// Each call adds one more handler, so Activate and Deactivate must alternate or a
		/// wrong-credentials result gets handled more than once.
		/// </summary>
		public void Activate()
		{
			_scheduleSettingsViewModel.MovedToNextPage += OnMovedToNextPage;
		}

		public void Deactivate()
		{
			_scheduleSettingsViewModel.MovedToNextPage -= OnMovedToNextPage;
		}

		/// <summary>
		/// Looks up the first PasswordInput in the visual tree; if there is none, nothing happens,
		/// and a missing ScrollArea skips only the scrolling, not the focus request.
		/// </summary>
		public void SetFocusToPassword() => Executers.InUiAsync(() =>
		{
			var passwordInput = this.FindVisualChild<PasswordInput>();

			if (passwordInput != null)
			{
				var scrollArea = this.FindVisualChild<ScrollArea>();
				scrollArea?.ScrollToCenter(passwordInput, 0, 0, false);
				passwordInput.SetFocusFlag = true;
			}
		});

		private void OnMovedToNextPage(MoveToNextPageResult moveResult)
		{
			if (moveResult == MoveToNextPageResult.CredentialsWrong)
			{
				SetFocusToPassword();
			}
		}
	}
}
