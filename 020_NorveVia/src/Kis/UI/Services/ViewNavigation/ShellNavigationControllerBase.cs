/*
 * Routes the shell's navigation requests to a view navigator only after the needed startup stage
 * has finished. The constructor starts two background tasks. Each one blocks on a stage, either
 * module loading or finalization, and then calls the navigator factory. Most Show methods chain
 * onto the finalization task. The main window, the dashboard and the device guard warning chain
 * onto the module-loading task instead. NavigateSeveral handles external targets: it dispatches
 * them, defers requests for the main window alone to the startup window stage, or queues itself
 * again until finalization completes. The back-navigation flag copies the main window navigation
 * controller's flag once that controller's services are initialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
using NorveVia.Platform.UI.Shell.DeviceGuard;
using NorveVia.Platform.UI.Shell.Services.Trace;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Services.ViewNavigation;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Services;
using NorveVia.Kis.UI.Protection.Views.Main;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
	/// <summary>
	/// Отвечает за загрузку логики отображения всех вкладок и отдельных окон в соответствии с состоянием продукта.
	/// </summary>
	public abstract class ShellNavigationControllerBase<TViewNavigator> : IShellMainWindowNavigationController, IShellNavigateToTargetService where TViewNavigator : IViewNavigator
	{
		/// <summary>
		/// Completes with a navigator once the module-loading stage is done; the main window,
		/// dashboard and device guard warning wait on this task rather than on finalization.
		/// </summary>
		private readonly Task<TViewNavigator> _navigationAfterLoadModulesStage;
		private readonly Task<TViewNavigator> _navigationAfterFinalizationStage;
		private readonly ShowStartupWindowStage _showStartupWindowStage;
		private readonly ISetupCriticalInfrastructureStage _setupCriticalInfrastructureStage;
		private readonly FinalizationActionsStageBase _finalizationActionsStage;
		/// <summary>
		/// The Lazy wrappers delay calling each factory until first use, so building this
		/// controller creates none of these services.
		/// </summary>
		private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
		private readonly Lazy<TViewNavigator> _navigationController;
		private readonly Lazy<INavigateToTargetService> _navigationService;
		private readonly Lazy<ISplashScreen> _splashScreen;
		private readonly Lazy<MainWindowNavigationController> _mainWindowNavigationController;
		private readonly Lazy<NavigationRestrictor> _navigationRestrictor;
		/// <summary>
		/// Starting with an empty delegate lets OnNavigationBackEnabledChanged raise the event
		/// without checking for subscribers.
		/// </summary>
		public event EventHandler IsNavigationBackEnabledChanged = EmptyDelegate.For<EventHandler>();

		public ShellNavigationControllerBase(LoadModulesStage loadModulesStage,
			FinalizationActionsStageBase finalizationActionsStage,
			ShowStartupWindowStage showStartupWindowStage,
			ISetupCriticalInfrastructureStage setupCriticalInfrastructureStage,
			IMainWindowServicesInitializationStage mainWindowServicesInitializationStage,
			Func<NavigationInMainWindow> navigationInMainWindow,
			Func<TViewNavigator> navigationController,
			Func<INavigateToTargetService> navigateToTargetService,
			Func<ISplashScreen> splashScreen,
			Func<MainWindowNavigationController> mainWindowNavigationController,
			Func<NavigationRestrictor> navigationRestrictor)
		{
			Guard.ArgumentIsNotNull(loadModulesStage, null, "loadModulesStage");
			Guard.ArgumentIsNotNull(finalizationActionsStage, null, "finalizationActionsStage");
			Guard.ArgumentIsNotNull(showStartupWindowStage, null, "showStartupWindowStage");
			Guard.ArgumentIsNotNull(setupCriticalInfrastructureStage, null, "setupCriticalInfrastructureStage");
			Guard.ArgumentIsNotNull(mainWindowServicesInitializationStage, null, "mainWindowServicesInitializationStage");
			Guard.ArgumentIsNotNull(navigationInMainWindow, null, "navigationInMainWindow");
			Guard.ArgumentIsNotNull(navigationController, null, "navigationController");
			Guard.ArgumentIsNotNull(mainWindowNavigationController, null, "mainWindowNavigationController");
			Guard.ArgumentIsNotNull(navigationRestrictor, null, "navigationRestrictor");

			_showStartupWindowStage = showStartupWindowStage;
			_setupCriticalInfrastructureStage = setupCriticalInfrastructureStage;
			_finalizationActionsStage = finalizationActionsStage;
			_navigationInMainWindow = new Lazy<NavigationInMainWindow>(navigationInMainWindow);
			_navigationController = new Lazy<TViewNavigator>(navigationController);
			_navigationService = new Lazy<INavigateToTargetService>(navigateToTargetService);
			_mainWindowNavigationController = new Lazy<MainWindowNavigationController>(mainWindowNavigationController);
			_splashScreen = new Lazy<ISplashScreen>(splashScreen);
			_navigationRestrictor = new Lazy<NavigationRestrictor>(navigationRestrictor);

			// Until the main window controller reports its own value, back navigation counts as
			// enabled.
			IsNavigationBackEnabled = true;

			// StartNew moves the blocking WaitCompletion onto a pool thread, so the constructor
			// returns at once. If the factory throws, this task faults, and every continuation
			// that reads t.Result rethrows that error wrapped in an AggregateException.
			_navigationAfterFinalizationStage = Task.Factory.StartNew(() =>
			{
				finalizationActionsStage.WaitCompletion();
				return navigationController();
			});

			_navigationAfterLoadModulesStage = Task.Factory.StartNew(() =>
			{
				loadModulesStage.WaitCompletion();
				return navigationController();
			});

			// The handler is attached and then called once by hand, so a flag that changed before
			// the subscription is still picked up.
			mainWindowServicesInitializationStage.ContinueWith(() =>
			{
				_mainWindowNavigationController.Value.IsNavigationBackEnabledChanged += OnNavigationBackEnabledChanged;
				OnNavigationBackEnabledChanged(this, EventArgs.Empty);
			});
		}

		public bool IsNavigationBackEnabled { get; private set; }

		/// <summary>
		/// The event is raised only when the value really changes. For example, if the stored value
		/// is true and the controller reports false, the stored value becomes false and the event
		/// fires. A second report of false does nothing.
		/// </summary>
		private void OnNavigationBackEnabledChanged(object sender, EventArgs eventArgs)
		{
			var isNavigationBackEnabled = _mainWindowNavigationController.Value.IsNavigationBackEnabled;
			if (isNavigationBackEnabled != IsNavigationBackEnabled)
			{
				IsNavigationBackEnabled = isNavigationBackEnabled;
				IsNavigationBackEnabledChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Pages of the product's main menu; an edition that has no such page throws.
		/// </summary>
		public abstract Task ShowPrivacyProtection(NorveVia.UI.Common.Services.Purchase.Scenarios.PurchaseScenario scenario);
		public abstract Task ShowPrivacyProtection(NorveVia.UI.Common.Services.Purchase.Scenarios.PurchaseScenario scenario, bool showZalsalioPromo);
		public abstract Task ShowPerformanceTools(NorveVia.UI.Common.Services.Purchase.Scenarios.PurchaseScenario scenario);
		public abstract Task ShowSmartHome(NorveVia.UI.Common.Services.Purchase.Scenarios.PurchaseScenario scenario);
		public abstract Task ShowNewsList(NorveVia.UI.Common.Services.Purchase.Scenarios.PurchaseScenario scenario);
		public abstract Task ShowMarketplace(System.Collections.Generic.IDictionary<string, object> navigationContextParameters = null);
		public abstract Task ShowPremiumServices();

		/// <summary>
		/// ShowSearch and the Show methods below defer their call until the finalization stage
		/// completes, through the finalization task.
		/// </summary>
		public Task ShowSearch()
		{
			return NavigateAfterFinalizationStage(n => n.ShowSearch());
		}

		public Task ShowRaVpn()
		{
			return NavigateAfterFinalizationStage(n => n.ShowRaVpnSettings());
		}

		/// <summary>
		/// Wraps one target in one-element arrays, so the restriction checks and stage handling of
		/// NavigateSeveral apply to it too.
		/// </summary>
		public void Navigate(NavigationTarget navigationTarget, string navigationParameter)
		{
			NavigateSeveral(new[] { navigationTarget }, new[] { navigationParameter });
		}

		public void NavigateSeveral(NavigationTarget[] navigationTargets, string[] navigationParameters)
		{
			try
			{
				if (_finalizationActionsStage.IsCompleted)
				{
					// Target i is paired with parameter i, so navigationParameters needs at least
					// as many entries as navigationTargets.
					for (int i = 0; i < navigationTargets.Length; i++)
					{
						// The first restricted target is swapped for the restrictor's fallback
						// target, keeping that target's parameter, and the remaining targets are
						// skipped. For example, with targets [A, B, C] where only B is restricted,
						// A opens, then the fallback opens with B's parameter, and C never runs.
						if (_navigationRestrictor.Value.IsNavigationRestricted(navigationTargets[i]))
						{
							_navigationService.Value.NavigateToTarget(
								_navigationRestrictor.Value.GetRestrictedNavigationTarget(),
								navigationParameters[i]);
							break;
						}

						_navigationService.Value.NavigateToTarget(navigationTargets[i], navigationParameters[i]);
					}
				}
				else if (navigationTargets.All(o => o == NavigationTarget.MainWindow))
				{
					//We don't need to wait finalizationStage if navigation target is main window
					_showStartupWindowStage.ContinueWith(() =>
					{
						//In case startup mode is hide, we don't need to show any window
						if (_showStartupWindowStage.CurrentStartupType == ShowStartupWindowStage.StartupType.HideUntilNavigate)
						{
							return;
						}

						//Even if we need to show tray icon, the user can have no permission for main window -
						//so we must protect it
						if (_navigationRestrictor.Value.IsNavigationRestricted(NavigationTarget.MainWindow))
						{
							// Main window is restricted, so the fallback target is opened with an
							// empty parameter instead.
							_navigationService.Value.NavigateToTarget(
								_navigationRestrictor.Value.GetRestrictedNavigationTarget(),
								string.Empty);
							return;
						}

						// ShowMainWindow waits only for the module-loading stage, so the main
						// window can appear before finalization ends.
						ShowMainWindow();
					});
				}
				else
				{
					// Runs the whole call again once finalization completes, so the first branch
					// then applies the restriction checks. Only requests with at least one target
					// other than the main window come here. An empty target array satisfies All
					// and takes the main-window branch instead.
					_finalizationActionsStage.ContinueWith(() => NavigateSeveral(navigationTargets, navigationParameters));
				}
			}
			catch (Exception uiException)
			{
				// Failures are handed to ExceptionPolicy rather than thrown to the caller, and the
				// finally block still runs.
				ExceptionPolicy.ProcessExceptionInService(uiException);
			}
			finally
			{
				if (_setupCriticalInfrastructureStage.IsCompleted)
				{
					_splashScreen.Value.Close();
				}
			}
		}

		/// <summary>
		/// Passes null for both leading arguments and forwards only the optional parameters.
		/// </summary>
		public Task NavigateToElementOnPage<TParentPage, TTile>(Dictionary<string, object> parameters = null)
			where TParentPage : FrameworkElement
			where TTile : FrameworkElement
		{
			return NavigateAfterFinalizationStage(n => n.NavigateToElementOnPageAndDoAction<TParentPage, TTile>(null, null, parameters));
		}

		public Task NavigateToMarkOnPage<TPage>(string markId) where TPage : FrameworkElement
		{
			return NavigateAfterFinalizationStage(n => n.NavigateToMarkOnPage<TPage>(markId));
		}

		public Task ShowAccountPage(NorveVia.UI.Common.Services.Purchase.Scenarios.PurchaseScenario scenario)
		{
			return NavigateAfterFinalizationStage(n => n.ShowAccountPage(scenario));
		}

		/// <summary>
		/// Issues the same ShowAccountPage call as ShowAccountPage, so both methods open the
		/// account page.
		/// </summary>
		public Task ShowExtendProtectionPromoOrAccountPage(NorveVia.UI.Common.Services.Purchase.Scenarios.PurchaseScenario scenario)
		{
			return NavigateAfterFinalizationStage(n => n.ShowAccountPage(scenario));
		}

		public Task ShowLicenseAdditionalInfo()
		{
			return NavigateAfterFinalizationStage(n => n.ShowLicenseAdditionalInfo());
		}

		public Task ShowAbout()
		{
			return NavigateAfterFinalizationStage(n => n.ShowAbout());
		}

		public Task ShowSettingsPage()
		{
			return NavigateAfterFinalizationStage(n => n.ShowSettings());
		}

		public Task ShowDeviceProtectionSettingsCatalogPage()
		{
			return NavigateAfterFinalizationStage(n => n.ShowDeviceProtectionSettingsCatalogPage());
		}

		public Task ShowPerformanceSettingsPage()
		{
			return NavigateAfterFinalizationStage(n => n.ShowPerformanceSettingsPage());
		}

		public Task ShowSettings(SettingsTabId settingsTab)
		{
			return NavigateAfterFinalizationStage(n => n.ShowSettings(settingsTab));
		}

		public Task ShowPatchUpdates()
		{
			return NavigateAfterFinalizationStage(n => n.ShowKesPatchUpdates());
		}

		public Task ShowStatisticsPage()
		{
			return NavigateAfterFinalizationStage(n => n.ShowStatisticsPage());
		}

		public Task ShowSupport()
		{
			return NavigateAfterFinalizationStage(n => n.ShowSupport());
		}

		public Task ShowScan(NorveVia.UI.Common.Services.Purchase.Scenarios.PurchaseScenario scenario)
		{
			return NavigateAfterFinalizationStage(n => n.ShowScan(scenario));
		}

		public Task ShowUpdater(NorveVia.UI.Common.Services.Purchase.Scenarios.PurchaseScenario scenario)
		{
			return NavigateAfterFinalizationStage(n => n.ShowUpdater(scenario));
		}

		public Task ShowEncryptionMonitor(NorveVia.UI.Common.Services.Purchase.Scenarios.PurchaseScenario scenario)
		{
			return NavigateAfterFinalizationStage(n => n.ShowEncryptionMonitor(scenario));
		}

		public Task ShowReports(NorveVia.UI.Common.Services.Purchase.Scenarios.PurchaseScenario scenario)
		{
			return NavigateAfterFinalizationStage(n => n.ShowReports(scenario));
		}

		public Task ShowQuarantinePanel(NorveVia.UI.Common.Services.Purchase.Scenarios.PurchaseScenario scenario)
		{
			return NavigateAfterFinalizationStage(n => n.ShowQuarantinePanel(scenario));
		}

		public Task ShowTechnologies(NorveVia.UI.Common.Services.Purchase.Scenarios.PurchaseScenario scenario)
		{
			return NavigateAfterFinalizationStage(n => n.ShowTechnologies(scenario));
		}

		public Task ShowSystemMonitor(NorveVia.UI.Common.Services.Purchase.Scenarios.PurchaseScenario purchaseScenario)
		{
			return NavigateAfterFinalizationStage(n => n.ShowSystemMonitor(purchaseScenario));
		}

		public Task ShowProblemList()
		{
			return NavigateAfterFinalizationStage(n => n.ShowProblemList());
		}

		public Task ShowNetworkMonitor(NorveVia.UI.Common.Services.Purchase.Scenarios.PurchaseScenario scenario)
		{
			return NavigateAfterFinalizationStage(n => n.ShowNetworkMonitor(scenario));
		}

		public Task ShowChallengeResponseWindow()
		{
			return NavigateAfterFinalizationStage(n => n.ShowChallengeResponseWindow());
		}

		public Task ShowBetaFeedbackWindow()
		{
			return NavigateAfterFinalizationStage(n => n.ShowBetaFeedbackWindow());
		}


		public Task ShowProtection()
		{
			return NavigateAfterFinalizationStage(n => n.ShowProtectionPage());
		}

		public Task ShowDetailedReports(EventsPaneType paneType, ReportPeriod all)
		{
			return NavigateAfterFinalizationStage(n => n.ShowDetailedReports(paneType, all));
		}

		public Task ShowInterfaceSettingsPage()
		{
			return NavigateAfterFinalizationStage(n => n.ShowInterfaceSettingsPage());
		}

		public Task ShowAdditionalProtectionSettings()
		{
			return NavigateAfterFinalizationStage(n => n.ShowAdditionalProtectionSettings());
		}

		public Task ShowUpdaterSettings()
		{
			return NavigateAfterFinalizationStage(n => n.ShowUpdaterSettings());
		}

		public Task ShowAdditionalSettingsPage()
		{
			return NavigateAfterFinalizationStage(n => n.ShowAdditionalSettingsPage());
		}

		/// <summary>
		/// Навигация после выполнения финализации.
		/// </summary>
		public Task NavigateAfterFinalizationStage(Action<TViewNavigator> action)
		{
			// Wraps the synchronous action so that it returns a completed task, letting both
			// overloads share one continuation chain.
			return NavigateAfterFinalizationStage(vn => { action(vn); return CompletedTask.Instance; });
		}

		/// <summary>
		/// Навигация после выполнения финализации.
		/// Позволяет выполнить действие асинхронно.
		/// </summary>
		public Task NavigateAfterFinalizationStage(Func<TViewNavigator, Task> action)
		{
			Guard.ArgumentIsNotNull(action, null, "action");

			// Unwrap makes the chain wait for the action's own task. The final ContinueWith has no
			// continuation options, so it runs whether the action succeeded or failed. Its
			// returned task completes normally even when the action faulted, because the
			// antecedent's result is never read.
			return _navigationAfterFinalizationStage.ContinueWith(t => action(t.Result)).Unwrap()
				.ContinueWith(_ =>
				{
					//Если стартовый экран не запрошен, то после любой навигации нужно показать обычное окно
					//Применяется для автостарта, когда базовые действия полностью завершились до того,
					//как запросили навигацию - тогда окно не показывается, а отсчитывается таймаут этой задачи
					//до показа
					if (_showStartupWindowStage.CurrentStartupType == ShowStartupWindowStage.StartupType.HideUntilNavigate)
					{
						_showStartupWindowStage.ResetStartupTypeToDefault();
					}
				});
		}

		/// <summary>
		/// Try navagation after finalization stage is finished.
		/// Don't run if another navigation is active.
		/// </summary>
		public Task<UrlNavigationResult> TryNavigateAfterFinalizationStage(Func<TViewNavigator, UrlNavigationResult> navigationFunc)
		{
			// Wraps the synchronous result in an already completed task, so the asynchronous
			// overload does the actual work.
			return TryNavigateAfterFinalizationStage(vn => Task.FromResult(navigationFunc(vn)));
		}

		/// <summary>
		/// Try navagation after finalization stage is finished.
		/// Don't run if another navigation is active.
		/// Supports asynchronous function.
		/// </summary>
		public Task<UrlNavigationResult> TryNavigateAfterFinalizationStage(Func<TViewNavigator, Task<UrlNavigationResult>> navigationFunc)
		{
			Guard.ArgumentIsNotNull(navigationFunc, null, "navigationFunc");

			// Unlike NavigateAfterFinalizationStage, this continuation reads t.Result. The startup
			// type is still reset first, but a fault in navigationFunc then rethrows, and the
			// returned task faults.
			return _navigationAfterFinalizationStage.ContinueWith(t => navigationFunc(t.Result)).Unwrap()
				.ContinueWith(t =>
				{
					//Если стартовый экран не запрошен, то после любой навигации нужно показать обычное окно
					//Применяется для автостарта, когда базовые действия полностью завершились до того,
					//как запросили навигацию - тогда окно не показывается, а отсчитывается таймаут этой задачи
					//до показа
					if (_showStartupWindowStage.CurrentStartupType == ShowStartupWindowStage.StartupType.HideUntilNavigate)
					{
						_showStartupWindowStage.ResetStartupTypeToDefault();
					}

					return t.Result;
				});
		}

		/// <summary>
		/// Opens the agreements acceptance window once finalization is done; the task yields true
		/// when the agreements were accepted, false when the navigation could not run.
		/// </summary>
		public Task<bool> ShowAcceptAgreementsWindow()
		{
			// The lambda assigns the acceptance task only if it actually runs on a navigator. If
			// the finalization task faulted, t.Result throws before the lambda body runs,
			// acceptance stays null, and the result becomes false. The same happens if the
			// navigator returns null.
			Task<bool> acceptance = null;
			return NavigateAfterFinalizationStage(n => acceptance = n.ShowAcceptAgreementsWindow())
				.ContinueWith(_ => acceptance ?? Task.FromResult(false)).Unwrap();
		}

		public Task ShowDashboard()
		{
			return NavigateAfterLoadModulesStage(n => n.ShowDashboard());
		}

		public Task ShowDashboard(ShowViewMode showMode)
		{
			// Before modules are loaded, a request that includes the Normal flag shows the
			// dashboard view in the main window directly, without waiting for a navigator. Any
			// other call is queued on the module-loading task.
			if (showMode.HasFlag(ShowViewMode.Normal) && !_navigationAfterLoadModulesStage.IsCompleted)
			{
				return _navigationInMainWindow.Value.ShowInMainWindow<Dashboard.View.BBDashboardView>(null, null, null,
					showMode);
			}

			return NavigateAfterLoadModulesStage(n => n.ShowDashboard(showMode));
		}

		public Task ShowMainWindow()
		{
			return NavigateAfterLoadModulesStage(n => n.ShowMainWindow());
		}

		public Task ShowDeviceGuardWarning()
		{
			return NavigateAfterLoadModulesStage(n => n.ShowDeviceGuardWarning());
		}

		public void ShowKesKsnAgreementOnStartup(KsnApprovalState ksnApprovalState)
		{
			// Runs on the calling thread and waits for no stage; the first call creates the
			// navigator through the lazy field.
			_navigationController.Value.ShowKesKsnAgreementOnStartup(ksnApprovalState);
		}

		private Task NavigateAfterLoadModulesStage(Action<TViewNavigator> action)
		{
			// The returned task completes when the action returns. A fault in the module-loading
			// task surfaces through t.Result as a faulted task. Unlike the finalization path, this
			// path never resets the startup type.
			return _navigationAfterLoadModulesStage.ContinueWith(t => action(t.Result));
		}

		private Task NavigateAfterLoadModulesStage(Func<TViewNavigator, Task> action)
		{
			// Unwrap makes the returned task follow the task that the action produces, not just
			// the call that starts it.
			return _navigationAfterLoadModulesStage.ContinueWith(t => action(t.Result)).Unwrap();
		}
	}
}
