/*
 * Turns an e-mail address typed into a search panel, or passed in through navigation parameters,
 * into a navigation to the compromised-accounts check view. Typing updates Account, which
 * refreshes the auto-complete list and re-evaluates CheckCommand. Running the command, or arriving
 * with parameters, goes through Check, which trims and validates the address before recording the
 * click and navigating. IsEmailInvalid is shared state that only IsValid updates.
 */
using System;
using System.Collections.ObjectModel;
using NorveVia.Kis.UI.CompromisedAccounts;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.CompromisedAccounts;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Services.FeatureUsageStatistics;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Email;
using NorveVia.UI.Core.Visuals.Controls.AutoCompleteTextBox;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.IoC;
using Prism.Regions;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel.Free;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    [UiEventStatistics]
    public class CompromisedAccountsSearchPanelViewModel : BaseViewModel, INavigationAware
    {
        /// <summary>
        /// Backing field for Account; it is only assigned by the setter, after the equality check.
        /// </summary>
        private string _account;
        private readonly ViewNavigator _viewNavigator;
        private readonly ValidatorsFactory _validatorsFactory;
        private readonly CompromisedAccountsStatisticsSink _statisticsSink;
        private readonly DelegateCommand<string> _checkCommand;
        private readonly EmailCompletionProvider _autoCompletionProvider;
        private readonly RegionContextParametersRetriever _parametersRetriever;

        /// <summary>
        /// Replaced with a new collection on each edit instead of being changed in place, so views
        /// see the change through PropertyChanged for this property.
        /// </summary>
        public ObservableCollection<EmailAutoCompletion> AutoCompleteItems { get; private set; } = [];

        public CompromisedAccountsSearchPanelViewModel(
            IProductFeaturesProvider featuresProvider,
            IActionsExecuter executor,
            ViewNavigator viewNavigator,
            CompromisedAccountsStatisticsSink statisticsSink,
            EmailCompletionProvider autoCompletionProvider,
            RegionContextParametersRetriever parametersRetriever,
            ValidatorsFactory validatorsFactory,
            ProductType productType,
            bool isFullFunctionality)
        {
            Guard.ArgumentIsNotNull(featuresProvider);
            Guard.ArgumentIsNotNull(executor);
            // Each dependency is checked for null and kept; featuresProvider and executor are only
            // checked, because they are used in this constructor and not stored.
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
            _statisticsSink = Guard.EnsureArgumentIsNotNull(statisticsSink);
            _autoCompletionProvider = Guard.EnsureArgumentIsNotNull(autoCompletionProvider);
            _parametersRetriever = Guard.EnsureArgumentIsNotNull(parametersRetriever);
            _validatorsFactory = Guard.EnsureArgumentIsNotNull(validatorsFactory);

            ProductType = productType;
            // The manual-check feature (named Uiframework in another generation; the states calculator reads the same one).
            IsManualCheck = featuresProvider.GetFeatureById(FeatureId.CompromisedAccountsManualCheck).IsAvailableAndNotBlocked();
            IsFullFunctionality = isFullFunctionality;

            // The command turns on the regular check only when the manual-check feature is not
            // available, so with manual check on a click passes false.
            _checkCommand = new DelegateCommand<string>((account) => this.Check(account, !IsManualCheck), CanCheck);

            // These calls run on every construction, so creating the panel alone marks both
            // notices as read.
            executor.MarkAsReadAccountCheckAnnounce();
            executor.MarkAsReadAccountCheckDisabled();
        }

        public bool IsManualCheck { get; }

        public bool IsFullFunctionality { get; }

        public virtual ICommand CheckCommand => _checkCommand;

        protected static readonly ComponentTracer Tracer = ComponentTracer.Get("CompromisedAccounts");

        protected ProductType ProductType { get; }

        /// <summary>
        /// A null account stays null after the trim and fails IsValid; shouldEnableRegularCheck is
        /// handed unchanged to the check view.
        /// </summary>
        protected void Check(string account, bool shouldEnableRegularCheck = true)
        {
            account = account?.Trim();
            if (!IsValid(account))
            {
                Tracer.TraceWarning($"Tried to check invalid {account.ToSensitiveTracesRepresentation()}");
                return;
            }

            // Statistics are recorded only after validation succeeds, so rejected input is never
            // counted as a click.
            _statisticsSink.CheckButtonClicked();

            _viewNavigator.ShowCompromisedAccountsCheckView(
                EmptyPurchaseScenario.Instance,
                account,
                shouldEnableRegularCheck);
        }

        public string Account
        {
            get => _account;
            set
            {
                // Skipping an unchanged value avoids extra PropertyChanged events and a needless
                // refresh of completions.
                if (value == Account)
                    return;

                _account = value;
                RaisePropertyChanged(nameof(Account));
                UpdateAutoCompletions(value);
                // Runs last so CanCheck is evaluated after the completions refresh for the new
                // value.
                _checkCommand.RaiseCanExecuteChanged();
            }
        }

        public AccountOverviewList AccountOverviewListViewModel { get; set; }

        public bool IsEmailInvalid { get; private set; }

        #region INavigationAware

        public virtual void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Both parameters must be present; an account without the flag is ignored rather than
            // checked with a default.
            if (_parametersRetriever.TryExtractParameter("account", out string accountToCheck) &&
                _parametersRetriever.TryExtractParameter("shouldEnableRegularCheck", out bool shouldEnableRegularCheck))
            {
                if (!string.IsNullOrEmpty(accountToCheck))
                {
                    Check(accountToCheck, shouldEnableRegularCheck);
                }
            }
        }

        /// <summary>
        /// Returning true makes every navigation to this view reuse the existing instance.
        /// </summary>
        public virtual bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public virtual void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
        #endregion

        private bool IsValid(string account)
        {
            // Blank input returns early without touching IsEmailInvalid, so a previous
            // invalid-format flag stays as it was.
            if (string.IsNullOrWhiteSpace(account))
                return false;
            var emailValidationError = _validatorsFactory.Email(EmailValidatorType.ManualCheck).Validate(account);

            // Only an InvalidFormat result sets the flag; any other error that is not Ok still
            // blocks the check but leaves the flag false.
            IsEmailInvalid = emailValidationError == EmailValidationError.InvalidFormat;
            RaisePropertyChanged(nameof(IsEmailInvalid));

            return emailValidationError == EmailValidationError.Ok;
        }

        private void UpdateAutoCompletions(string account)
        {
            _autoCompletionProvider.UpdateCompletions(account);
            // Copies the provider's current completions into a fresh collection after asking it to
            // recompute them for the new text.
            AutoCompleteItems = new ObservableCollection<EmailAutoCompletion>(_autoCompletionProvider.AutoCompletions);

            RaisePropertyChanged(nameof(AutoCompleteItems));
        }

        private bool CanCheck(string account)
        {
            // Only blankness is checked here; full e-mail validation is left to Check, so a
            // malformed address still enables the button and is rejected on click.
            return !string.IsNullOrWhiteSpace(account);
        }
    }
}
