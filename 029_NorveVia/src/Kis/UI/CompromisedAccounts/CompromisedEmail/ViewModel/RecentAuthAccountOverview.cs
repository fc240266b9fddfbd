/*
 * Represents one account found through recent authorization as a list entry whose commands hand
 * the entry back to the controller for navigation, ignoring or adding to regular checks. The add
 * command exists only when the controller reports full functionality, and it stays disabled while
 * IsLimitExceeded is true. Unread breaches are those not marked ignored.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Input;

	using Kis.UI.Resources.FilterServices;
	using Kis.UI.CompromisedAccounts.ViewModel;
	using Platform.Connections.NativeInteropData;
	using Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
	using NorveVia.UI.Core.Statistic;
	using NorveVia.UI.Framework.Log;
	using NorveVia.UI.Framework.Mvvm;

	using static NorveVia.UI.Framework.Guards.Guard;

	using CompromisedAccountsTexts = Kis.UI.Resources.Texts.CompromisedAccountsTexts;

	[UiEventStatistics]
	public sealed class RecentAuthAccountOverview : AccountOverview
	{
		private bool _isLimitExceeded;
		private readonly DelegateCommand _addCommand;

		public RecentAuthAccountOverview(DetectedCompromisedAccountData data, IRecentAuthAccountOverviewListController controller)
			: base(data)
		{
			ArgumentIsNotNull(controller, "controller");

			IsFullFunctionality = controller.IsFullFunctionality;

			// Without full functionality AddCommand is null. Otherwise its can-execute check reads
			// IsLimitExceeded, so it must be re-queried whenever that flag changes.
			_addCommand = IsFullFunctionality ? new DelegateCommand(() => controller.SetRegularCheck(this), () => !IsLimitExceeded): null;
			GotoCheckResultCommand = new DelegateCommand(() => controller.Navigate(this));
			RemoveCommand = new DelegateCommand(() => controller.MarkIgnored(this));

			// The limit is read from the controller only once, here; later changes must come from
			// outside through IsLimitExceeded. This runs after _addCommand exists, so the setter's
			// callback reaches the command.
			if (!controller.CanSetRegularCheck())
			{
				IsLimitExceeded = true;
			}
		}

		public ICommand AddCommand => _addCommand;

		public ICommand GotoCheckResultCommand { get; }

		public ICommand RemoveCommand { get; }

		public bool IsFullFunctionality { get; }

		public bool IsLimitExceeded
		{
			get => _isLimitExceeded;
			// Re-evaluates the add command's can-execute state when the limit changes; the
			// null-conditional call covers entries built without an add command.
			set => SetProperty(ref _isLimitExceeded, value, () => _addCommand?.RaiseCanExecuteChanged());
		}

		protected override int CountUnread(IEnumerable<BreachReadData> breaches)
		{
			// With three breaches of which one is ignored, the unread count is 2.
			return breaches.Count(b => !b.IsIgnored);
		}
	}
}
