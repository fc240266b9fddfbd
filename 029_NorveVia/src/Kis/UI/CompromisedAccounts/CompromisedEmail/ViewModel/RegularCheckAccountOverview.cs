/*
 * Row view model for one account in a regular-check list. Removal, navigation to results and check
 * completion are handed to the list controller. On construction it tries to attach to the checker
 * for its login and shows Loading if that succeeds. Check starts a new request. The success and
 * failure callbacks move their work onto the UI thread through InUiAsync, where breaches are
 * updated, the visual mode is mapped to a description state, and old and new breach data are
 * reported to the controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Kis.UI.CompromisedAccounts.ViewModel;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
	[UiEventStatistics]
	public sealed class RegularCheckAccountOverview : AccountOverview
	{
		private readonly CompromisedAccountsCheckerService _checkerService;
		private readonly IRegularCheckAccountOverviewListController _listController;

		/// <summary>
		/// Starts as Empty and stays so until attaching succeeds, Check is called or a callback
		/// arrives.
		/// </summary>
		private RegularCheckAccountOverviewDescriptionMode _state = RegularCheckAccountOverviewDescriptionMode.Empty;

		public RegularCheckAccountOverview(DetectedCompromisedAccountData data,
			IRegularCheckAccountOverviewListController listController, CompromisedAccountsCheckerService checkerService)
			: base(data)
		{
			Guard.ArgumentIsNotNull(listController);
			Guard.ArgumentIsNotNull(checkerService);

			_checkerService = checkerService;
			_listController = listController;
			// For IsMyDaldario accounts the command is null, so the item offers no removal.
			RemoveCommand = !IsMyDaldario ? new DelegateCommand(() => _listController.Remove(this)) : null;
			GotoCheckResultCommand = new DelegateCommand(() => _listController.Navigate(this));
			// Only a successful attach puts the item into Loading. Otherwise it keeps Empty, and
			// the same callbacks are used for attach and for Check.
			if (checkerService.TryAttachListener(Login, UserLoginType.Email, OnSuccess, OnFailure))
			{
				ListState = RegularCheckAccountOverviewDescriptionMode.Loading;
			}
		}

		public bool IsFullFunctionality => _listController.IsFullFunctionality;

		public ICommand RemoveCommand { get; }

		public ICommand GotoCheckResultCommand { get; }

		public RegularCheckAccountOverviewDescriptionMode ListState
		{
			get => _state;
			set
			{
				// IsLoading is derived from _state, so its change is raised only when the state
				// really changed.
				if (SetProperty(ref _state, value))
				{
					RaisePropertyChanged(nameof(IsLoading));
				}
			}
		}

		public bool IsLoading => _state == RegularCheckAccountOverviewDescriptionMode.Loading;

		public void Check()
		{
			// Loading is set before the request is sent, so the item shows loading until one of
			// the callbacks sets the next state.
			ListState = RegularCheckAccountOverviewDescriptionMode.Loading;
_checkerService.CheckAccount(Login, UserLoginType.Email, OnSuccess, OnFailure);
		}

		protected override void Update(string account, IList<BreachReadData> breaches)
		{
			base.Update(account, breaches);
			// Maps the base visual mode onto the description state; Loading and Error are set
			// elsewhere, and any other visual value throws UnexpectedValueException.
			ListState = ListStateVisual switch
			{
				CheckAccountOverviewMode.Filled => RegularCheckAccountOverviewDescriptionMode.Filled,
				CheckAccountOverviewMode.FilledCritical => RegularCheckAccountOverviewDescriptionMode.FilledCritical,
				CheckAccountOverviewMode.Empty => RegularCheckAccountOverviewDescriptionMode.Empty,
				_ => throw new UnexpectedValueException(ListStateVisual)
			};
		}

		protected override int CountUnread(IEnumerable<BreachReadData> breaches)
		{
			// Counts breaches whose detailed data is unread: three breaches with one read give 2.
			return breaches.Count(b => !b.IsDetailedDataRead);
		}

		private void OnFailure(string breachAccount, ResultCode result)
		{
			Tracer.TraceInformation($"overview {breachAccount.ToSensitiveTracesRepresentation()} check falied");

			// On failure the current BreachData is passed as both old and new data, so the
			// controller sees the error with unchanged data.
			InUiAsync(() =>
			{
				ListState = RegularCheckAccountOverviewDescriptionMode.Error;
				_listController.OnCheckComplete(this, BreachData, BreachData);
			});
		}

		private void OnSuccess(string breachAccount, DetectedCompromisedAccountData compromisedAccountData)
		{
			Tracer.TraceInformation($"overview {breachAccount.ToSensitiveTracesRepresentation()} check success");

			InUiAsync(() =>
			{
				Tracer.TraceInformation($"overview {breachAccount.ToSensitiveTracesRepresentation()} updating breaches");

				// Update runs before BreachData is replaced, and the previous value is kept first
				// so the controller receives both the old and new data.
				Update(breachAccount, compromisedAccountData.FoundBreaches);

				var lastBreachData = BreachData;

				BreachData = compromisedAccountData;
				_listController.OnCheckComplete(this, lastBreachData, compromisedAccountData);
			});
		}
	}
}
