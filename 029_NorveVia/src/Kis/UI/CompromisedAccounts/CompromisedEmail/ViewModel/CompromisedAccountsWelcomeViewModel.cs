/*
 * Backs the compromised-accounts welcome screen: the product type given at construction fixes
 * State, and State decides how the search panel is built and whether the compromised-accounts
 * settings are wired up. IsEnabled reads those settings. Setting it either raises a promo request
 * or writes and applies the settings, and settings events push a property change back on the UI
 * thread. Prism calls OnNavigatedTo and OnNavigatedFrom to attach and detach renavigation
 * forwarding to the search panel. Activate must run before the window-shown statistic is built,
 * because it creates the account list that both the panel and that statistic read.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
	using System;

	using Prism.Regions;

	using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel;
	using NorveVia.Kis.UI.Resources.Labels;
	using NorveVia.Kis.UI.Services;
	using NorveVia.Kis.UI.Services.Settings;
	using NorveVia.UI.Common;
	using NorveVia.UI.Common.Statistic.UiEventStatistics;
	using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
	using NorveVia.UI.Core.Statistic;
	using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
	using NorveVia.UI.Platform.Services.ViewNavigation;
	using NorveVia.UI.Framework.Log;
	using NorveVia.UI.Framework.Mvvm;
	using NorveVia.Platform.Connections.NativeInteropData;
	using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
	using NorveVia.Platform.UI.Shell.Services;

	using static NorveVia.UI.Framework.Guards.Guard;
	using NorveVia.Kis.UI.CompromisedAccounts.Service;

	[UiEventStatistics]
	public class CompromisedAccountsWelcomeViewModel : BaseViewModel, IActivationAware, INavigationAware, IUiEventModifierForShown
	{
		public const string AccountParameter = "account";
		public const string ShouldEnableRegularCheckParameter = "shouldEnableRegularCheck";

		protected static readonly ComponentTracer Tracer = ComponentTracer.Get("CompromisedAccounts");

		private string _uri;

		private readonly ISettingsApplier _settingsApplier;
		private readonly CompromisedAccountsSettings _settings;
		private readonly AccountOverviewListFactory _accountOverviewListFactory;
		private readonly MainWindowRenavigationService _mainWindowRenavigationService;

		public CompromisedAccountsWelcomeViewModel(ISettingsManager settingsManager,
			ISettingsApplier settingsApplier,
			AccountOverviewListFactory accountOverviewListFactory,
			SearchPanelViewModelFactory searchPanelFactory,
			MainWindowRenavigationService renavigationService,
			ProductType productType)
		{
			ArgumentIsNotNull(settingsManager, "settingsManager");
			ArgumentIsNotNull(searchPanelFactory, "searchPanelFactory");

			_settingsApplier = EnsureArgumentIsNotNull(settingsApplier, "settingsApplier");
			_accountOverviewListFactory = EnsureArgumentIsNotNull(accountOverviewListFactory, "accountOverviewListFactory");
			_mainWindowRenavigationService = EnsureArgumentIsNotNull(renavigationService, "renavigationService");

			// Unlisted product types leave State null, which then acts like a non-promo mode: the
			// search panel gets true then false, IsEnabled reads true, and its setter does
			// nothing.
			State = productType switch
			{
				ProductType.Internet => CompromisedAccountsFunctionalityMode.PromoMode,
				ProductType.Security or ProductType.Essential => CompromisedAccountsFunctionalityMode.OnDemandMode,
				ProductType.Premium => CompromisedAccountsFunctionalityMode.AutomaticMode,
				_ => null
			};

			SearchPanelViewModel = searchPanelFactory.Create(
				State != CompromisedAccountsFunctionalityMode.PromoMode,
				State == CompromisedAccountsFunctionalityMode.PromoMode);

			// Settings are hooked only in promo and automatic modes. In on-demand mode or with a
			// null State, _settings stays null, so the getter falls back to true through ?? and
			// the setter never touches it.
			if (State is not null and not CompromisedAccountsFunctionalityMode.OnDemandMode)
			{
				_settings = settingsManager.CompromisedAccountsSettings;
				_settings.IsBulkApply = true;
				_settings.Changed += OnSettingsChanged;
				_settings.HasChangesChanged += OnSettingsChanged;
			}
		}

		public CompromisedAccountsFunctionalityMode? State { get; }

		public bool IsEnabled
		{
			get => State is not CompromisedAccountsFunctionalityMode.PromoMode &&
				(_settings?.Enabled ?? true);
			set
			{
				// Turning on in promo mode asks for an upgrade instead of changing settings.
				// Turning off in promo mode, and any set in on-demand or null mode, matches
				// neither branch and has no effect.
				if (value && State == CompromisedAccountsFunctionalityMode.PromoMode)
				{
					AccountOverviewListViewModel.PromoRequestViewModel.RaisePromoRequest(Free.PromoRequestType.RegularCheck);
				}
				else if (State == CompromisedAccountsFunctionalityMode.AutomaticMode)
				{
					Assert(_settings != null);
					_settings.Enabled = value;
					// The change is applied at once as a one-item aggregate, and the resulting
					// settings events reach OnSettingsChanged, which re-raises IsEnabled.
					_settingsApplier.MakeAggregateBuilder().AddSettings(_settings).Build().ApplySettings();
				}
			}
		}

		public AccountOverviewList AccountOverviewListViewModel { get; private set; }

		public CompromisedAccountsSearchPanelViewModel SearchPanelViewModel { get; }

		public virtual void OnNavigatedTo(NavigationContext navigationContext)
		{
			// Subscribing here and unsubscribing in OnNavigatedFrom means renavigation is
			// forwarded to the search panel only while this view is the navigation target.
			_mainWindowRenavigationService.RenavigationEvent += OnRenavigation;
			_uri = navigationContext.Uri.OriginalString;
		}

		public virtual bool IsNavigationTarget(NavigationContext navigationContext)
		{
			return true;
		}

		public virtual void OnNavigatedFrom(NavigationContext navigationContext)
		{
			_mainWindowRenavigationService.RenavigationEvent -= OnRenavigation;
		}

		public void OnRenavigation(NavigationContext navigationContext)
		{
			SearchPanelViewModel.OnNavigatedTo(navigationContext);
		}


		public void Activate()
		{
			AccountOverviewListViewModel = _accountOverviewListFactory.Create();
			// The panel shares the same list instance, and the property change lets bindings pick
			// up the new list after each activation.
			SearchPanelViewModel.AccountOverviewListViewModel = AccountOverviewListViewModel;
			RaisePropertyChanged("AccountOverviewListViewModel");
		}

		public void Deactivate()
		{
		}

		void IUiEventModifierForShown.ModifyWindowShownEvent(UiEventBuilder builder)
		{
			var regularCheckOverviewsCount = AccountOverviewListViewModel.RegularCheckOverviews.Count;
			// Counts up to three are sent as their digits and anything larger as "many", so 2
			// overviews give "2" and 7 give "many".
			var state = regularCheckOverviewsCount <= 3 ? regularCheckOverviewsCount.ToString() : "many";
			builder.SetData(new CompromisedFeatureWelcomeShownData { InnerControlIDForRegularPhonesListState = state });
		}

		/// <summary>
		/// The notification goes through InUiAsync, so bindings are updated on the UI thread
		/// whatever thread raised the settings event.
		/// </summary>
		private void OnSettingsChanged(object sender, EventArgs args) =>
			InUiAsync(() =>
			{
				RaisePropertyChanged(nameof(IsEnabled));
			});
	}
}
