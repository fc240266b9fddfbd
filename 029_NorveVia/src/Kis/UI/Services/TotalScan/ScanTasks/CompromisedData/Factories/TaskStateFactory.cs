/*
 * Builds the state objects for the compromised-data scan task by handing each request to an
 * injected construction delegate, one delegate per state type. Every Create method checks its
 * IScanTaskBehavior argument and forwards it to the matching delegate, so each new state receives
 * the behavior it was requested for. The scanning, nothing-to-check and leaks-found states also
 * take a Func<ICompromisedDataStorage>: the accounts variants get a supplier backed by the
 * AccountOverviewList factory, and the phone-number variants get one backed by the
 * CompromisedPhoneNumberListViewModel factory. The only state held is the set of delegates fixed
 * at construction, so the Create methods can be called in any order and any number of times.
 */
using System;
using NorveVia.Kis.UI.Services.CompromisedData.Storage;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Accounts;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.PhoneNumbers;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Factories
{
    /// <summary>
    /// Holds nothing but delegates, so one instance can produce any number of states. Whether a
    /// delegate returns a new object on each call depends on how it was supplied, not on this
    /// class.
    /// </summary>
    public sealed class TaskStateFactory
    {
        /// <summary>
        /// Never called directly by a Create method, only from the lambdas passed to the accounts
        /// scanning, nothing-to-check and leaks-found states, so a list is built only when such a
        /// state invokes its supplier. AccountOverviewList must convert to ICompromisedDataStorage,
        /// because those lambdas return it as one.
        /// </summary>
        private readonly Func<AccountOverviewList> _accountOverviewListFactory;
        /// <summary>
        /// Phone-number counterpart of _accountOverviewListFactory, reached only through the
        /// lambdas given to the phone-number scanning, nothing-to-check and leaks-found states.
        /// </summary>
        private readonly Func<CompromisedPhoneNumberListViewModel> _compromisedPhoneNumberListViewModelFactory;
        private readonly Func<IScanTaskBehavior, CompromisedAccountsNotStartedTaskState> _compromisedAccountsNotStartedTaskStateFactory;
        private readonly Func<IScanTaskBehavior, CompromisedDataUnregisteredTaskState> _compromisedCommonUnregisteredTaskStateFactory;
        private readonly Func<IScanTaskBehavior, CompromisedDataBrinenoRegisteringTaskState> _compromisedDataBrinenoRegisteringTaskStateFactory;
        private readonly Func<IScanTaskBehavior, CompromisedDataRestartTaskState> _compromisedDataRestartTaskStateFactory;
        /// <summary>
        /// The accounts and phone-number agreement delegates produce different types, but both
        /// Create methods return the result as CompromisedDataNotAcceptedBrinenoAgreementTaskState.
        /// </summary>
        private readonly Func<IScanTaskBehavior, CompromisedAccountsNotAcceptedBrinenoAgreementTaskState> _compromisedAccountsNotAcceptedBrinenoAgreementTaskStateFactory;
        private readonly Func<IScanTaskBehavior, CompromisedPhoneNumbersNotAcceptedBrinenoAgreementTaskState> _compromisedPhoneNumbersNotAcceptedBrinenoAgreementTaskStateFactory;
        /// <summary>
        /// One delegate serves both the accounts and the phone-number scanning states. The two
        /// Create methods differ only in which storage supplier they pass as the second argument.
        /// </summary>
        private readonly Func<IScanTaskBehavior, Func<ICompromisedDataStorage>, CompromisedDataScanningTaskState> _compromisedDataScanningTaskStateFactory;
        private readonly Func<IScanTaskBehavior, CompromisedDataSuccessScanningTaskState> _compromisedDataSuccessScanningTaskStateFactory;
        private readonly Func<IScanTaskBehavior, CompromisedDataFixedTaskState> _compromisedDataFixedTaskStateFactory;
        private readonly Func<IScanTaskBehavior, CompromisedPhoneNumbersNotStartedTaskState> _compromisedPhoneNumbersNotStartedTaskStateFactory;
        private readonly Func<IScanTaskBehavior, Func<ICompromisedDataStorage>, CompromisedPhoneNumbersNothingToCheckTaskState> _compromisedPhoneNumbersNothingToCheckTaskStateFactory;
        private readonly Func<IScanTaskBehavior, Func<ICompromisedDataStorage>, CompromisedAccountsLeaksFoundTaskState> _compromisedAccountsLeaksFoundTaskStateFactory;
        private readonly Func<IScanTaskBehavior, Func<ICompromisedDataStorage>, CompromisedPhoneNumbersLeaksFoundTaskState> _compromisedPhoneNumbersLeaksFoundTaskStateFactory;
        private readonly Func<IScanTaskBehavior, CompromisedPhoneNumbersCountryRestrictionsTaskState> _compromisedPhoneNumbersCountryRestrictionsTaskStateFactory;
        private readonly Func<IScanTaskBehavior, Func<ICompromisedDataStorage>, CompromisedAccountsNothingToCheckTaskState> _compromisedAccountsNothingToCheckTaskStateFactory;
        private readonly Func<IScanTaskBehavior, CompromisedDataErrorScanningTaskState> _compromisedDataErrorScanningTaskStateFactory;

        /// <summary>
        /// Takes the two storage factories first, then one delegate per state type, in the same
        /// order as the fields they fill.
        /// </summary>
        public TaskStateFactory(
            Func<AccountOverviewList> accountOverviewListFactory,
            Func<CompromisedPhoneNumberListViewModel> compromisedPhoneNumberListViewModelFactory,
            Func<IScanTaskBehavior, CompromisedAccountsNotStartedTaskState> compromisedAccountsNotStartedTaskStateFactory,
            Func<IScanTaskBehavior, CompromisedDataUnregisteredTaskState> compromisedCommonUnregisteredTaskStateFactory,
            Func<IScanTaskBehavior, CompromisedDataBrinenoRegisteringTaskState> compromisedDataBrinenoRegisteringTaskStateFactory,
            Func<IScanTaskBehavior, CompromisedDataRestartTaskState> compromisedDataRestartTaskStateFactory,
            Func<IScanTaskBehavior, CompromisedAccountsNotAcceptedBrinenoAgreementTaskState> compromisedAccountsNotAcceptedBrinenoAgreementTaskStateFactory,
            Func<IScanTaskBehavior, CompromisedPhoneNumbersNotAcceptedBrinenoAgreementTaskState> compromisedPhoneNumbersNotAcceptedBrinenoAgreementTaskStateFactory,
            Func<IScanTaskBehavior, Func<ICompromisedDataStorage>, CompromisedDataScanningTaskState> compromisedDataScanningTaskStateFactory,
            Func<IScanTaskBehavior, CompromisedDataSuccessScanningTaskState> compromisedDataSuccessScanningTaskState,
            Func<IScanTaskBehavior, CompromisedDataFixedTaskState> compromisedDataFixedTaskStateFactory,
            Func<IScanTaskBehavior, CompromisedPhoneNumbersNotStartedTaskState> compromisedPhoneNumbersNotStartedTaskStateFactory,
            Func<IScanTaskBehavior, Func<ICompromisedDataStorage>, CompromisedPhoneNumbersNothingToCheckTaskState> compromisedPhoneNumbersNothingToCheckTaskStateFactory,
            Func<IScanTaskBehavior, Func<ICompromisedDataStorage>, CompromisedAccountsLeaksFoundTaskState> compromisedAccountsLeaksFoundTaskStateFactory,
            Func<IScanTaskBehavior, Func<ICompromisedDataStorage>, CompromisedPhoneNumbersLeaksFoundTaskState> compromisedPhoneNumbersLeaksFoundTaskStateFactory,
            Func<IScanTaskBehavior, CompromisedPhoneNumbersCountryRestrictionsTaskState> compromisedPhoneNumbersCountryRestrictionsTaskStateFactory,
            Func<IScanTaskBehavior, Func<ICompromisedDataStorage>, CompromisedAccountsNothingToCheckTaskState> compromisedAccountsNothingToCheckTaskStateFactory,
            Func<IScanTaskBehavior, CompromisedDataErrorScanningTaskState> compromisedDataErrorScanningTaskStateFactory)
        {
            // Each argument passes through Guard.EnsureArgumentIsNotNull and the guard's return
            // value is what gets stored. A missing delegate is therefore caught here, when the
            // factory is built, rather than later when a Create method invokes it.
            _accountOverviewListFactory = Guard.EnsureArgumentIsNotNull(accountOverviewListFactory);
            _compromisedPhoneNumberListViewModelFactory = Guard.EnsureArgumentIsNotNull(compromisedPhoneNumberListViewModelFactory);
            _compromisedAccountsNotStartedTaskStateFactory = Guard.EnsureArgumentIsNotNull(compromisedAccountsNotStartedTaskStateFactory);
            _compromisedCommonUnregisteredTaskStateFactory = Guard.EnsureArgumentIsNotNull(compromisedCommonUnregisteredTaskStateFactory);
            _compromisedDataBrinenoRegisteringTaskStateFactory = Guard.EnsureArgumentIsNotNull(compromisedDataBrinenoRegisteringTaskStateFactory);
            _compromisedDataRestartTaskStateFactory = Guard.EnsureArgumentIsNotNull(compromisedDataRestartTaskStateFactory);
            _compromisedAccountsNotAcceptedBrinenoAgreementTaskStateFactory = Guard.EnsureArgumentIsNotNull(compromisedAccountsNotAcceptedBrinenoAgreementTaskStateFactory);
            _compromisedPhoneNumbersNotAcceptedBrinenoAgreementTaskStateFactory = Guard.EnsureArgumentIsNotNull(compromisedPhoneNumbersNotAcceptedBrinenoAgreementTaskStateFactory);
            _compromisedDataScanningTaskStateFactory = Guard.EnsureArgumentIsNotNull(compromisedDataScanningTaskStateFactory);
            // The parameter is named compromisedDataSuccessScanningTaskState, without the Factory
            // suffix the others carry, but it is a delegate like the rest.
            _compromisedDataSuccessScanningTaskStateFactory = Guard.EnsureArgumentIsNotNull(compromisedDataSuccessScanningTaskState);
            _compromisedDataFixedTaskStateFactory = Guard.EnsureArgumentIsNotNull(compromisedDataFixedTaskStateFactory);
            _compromisedPhoneNumbersNotStartedTaskStateFactory = Guard.EnsureArgumentIsNotNull(compromisedPhoneNumbersNotStartedTaskStateFactory);
            _compromisedPhoneNumbersNothingToCheckTaskStateFactory = Guard.EnsureArgumentIsNotNull(compromisedPhoneNumbersNothingToCheckTaskStateFactory);
            _compromisedAccountsLeaksFoundTaskStateFactory = Guard.EnsureArgumentIsNotNull(compromisedAccountsLeaksFoundTaskStateFactory);
            _compromisedPhoneNumbersLeaksFoundTaskStateFactory = Guard.EnsureArgumentIsNotNull(compromisedPhoneNumbersLeaksFoundTaskStateFactory);
            _compromisedPhoneNumbersCountryRestrictionsTaskStateFactory = Guard.EnsureArgumentIsNotNull(compromisedPhoneNumbersCountryRestrictionsTaskStateFactory);
            _compromisedAccountsNothingToCheckTaskStateFactory = Guard.EnsureArgumentIsNotNull(compromisedAccountsNothingToCheckTaskStateFactory);
            _compromisedDataErrorScanningTaskStateFactory = Guard.EnsureArgumentIsNotNull(compromisedDataErrorScanningTaskStateFactory);
        }
        
        /// <summary>
        /// Shows the pattern most Create methods follow: check the behavior, then return whatever
        /// the delegate builds from it. Nothing is cached, so each call invokes the delegate again.
        /// </summary>
        public CompromisedDataUnregisteredTaskState CreateCompromisedCommonUnregisteredTaskState(IScanTaskBehavior scanTaskBehavior)
        {
            // The behavior is checked before the delegate runs, so a null behavior is stopped here
            // and never reaches a state's construction.
            Guard.ArgumentIsNotNull(scanTaskBehavior);

            return _compromisedCommonUnregisteredTaskStateFactory(scanTaskBehavior);
        }

        public CompromisedDataBrinenoRegisteringTaskState CreateCompromisedDataBrinenoRegisteringTaskState(IScanTaskBehavior scanTaskBehavior)
        {
            Guard.ArgumentIsNotNull(scanTaskBehavior);

            return _compromisedDataBrinenoRegisteringTaskStateFactory(scanTaskBehavior);
        }

        public CompromisedDataRestartTaskState CreateCompromisedDataRestartTaskState(IScanTaskBehavior scanTaskBehavior)
        {
            Guard.ArgumentIsNotNull(scanTaskBehavior);

            return _compromisedDataRestartTaskStateFactory(scanTaskBehavior);
        }

        /// <summary>
        /// The success, fixed and error states are shared by accounts and phone numbers and receive
        /// only the behavior, with no storage supplier.
        /// </summary>
        public CompromisedDataSuccessScanningTaskState CreateCompromisedDataSuccessScanningTaskState(IScanTaskBehavior scanTaskBehavior)
        {
            Guard.ArgumentIsNotNull(scanTaskBehavior);

            return _compromisedDataSuccessScanningTaskStateFactory(scanTaskBehavior);
        }

        public CompromisedDataFixedTaskState CreateCompromisedDataFixedTaskState(IScanTaskBehavior scanTaskBehavior)
        {
            Guard.ArgumentIsNotNull(scanTaskBehavior);

            return _compromisedDataFixedTaskStateFactory(scanTaskBehavior);
        }

        public CompromisedDataErrorScanningTaskState CreateCompromisedDataErrorScanningTaskState(IScanTaskBehavior scanTaskBehavior)
        {
            Guard.ArgumentIsNotNull(scanTaskBehavior);

            return _compromisedDataErrorScanningTaskStateFactory(scanTaskBehavior);
        }

        public CompromisedAccountsNotStartedTaskState CreateCompromisedAccountsNotStartedTaskState(IScanTaskBehavior scanTaskBehavior)
        {
            Guard.ArgumentIsNotNull(scanTaskBehavior);

            return _compromisedAccountsNotStartedTaskStateFactory(scanTaskBehavior);
        }

        /// <summary>
        /// Gets its storage lazily. The lambda, not a list, is passed to the state, so no
        /// AccountOverviewList is created here, and each time the state calls the supplier,
        /// _accountOverviewListFactory runs again.
        /// </summary>
        public CompromisedAccountsNothingToCheckTaskState CreateCompromisedAccountsNothingToCheckTaskState(IScanTaskBehavior scanTaskBehavior)
        {
            Guard.ArgumentIsNotNull(scanTaskBehavior);

            return _compromisedAccountsNothingToCheckTaskStateFactory(scanTaskBehavior, () => _accountOverviewListFactory());
        }

        public CompromisedAccountsLeaksFoundTaskState CreateCompromisedAccountsLeaksFoundTaskState(IScanTaskBehavior scanTaskBehavior)
        {
            Guard.ArgumentIsNotNull(scanTaskBehavior);

            // Uses the same kind of supplier as the nothing-to-check state, but each state gets
            // its own lambda. Any sharing of a list between the two states is up to
            // _accountOverviewListFactory.
            return _compromisedAccountsLeaksFoundTaskStateFactory(scanTaskBehavior, () => _accountOverviewListFactory());
        }

        /// <summary>
        /// Accounts entry into the shared scanning state.
        /// CreateCompromisedPhoneNumbersScanningTaskState builds the same type from the
        /// phone-number storage instead.
        /// </summary>
        public CompromisedDataScanningTaskState CreateCompromisedAccountsScanningTaskState(IScanTaskBehavior scanTaskBehavior)
        {
            Guard.ArgumentIsNotNull(scanTaskBehavior);

            return _compromisedDataScanningTaskStateFactory(scanTaskBehavior, () => _accountOverviewListFactory());
        }

        /// <summary>
        /// Returns the common CompromisedDataNotAcceptedBrinenoAgreementTaskState type, so callers
        /// can handle the accounts and phone-number agreement states through one type.
        /// </summary>
        public CompromisedDataNotAcceptedBrinenoAgreementTaskState CreateCompromisedAccountsNotAcceptedBrinenoAgreementTaskState(IScanTaskBehavior scanTaskBehavior)
        {
            Guard.ArgumentIsNotNull(scanTaskBehavior);

            return _compromisedAccountsNotAcceptedBrinenoAgreementTaskStateFactory(scanTaskBehavior);
        }

        /// <summary>
        /// Only phone numbers have a country-restrictions state in this factory, and it takes just
        /// the behavior.
        /// </summary>
        public CompromisedPhoneNumbersCountryRestrictionsTaskState CreateCompromisedPhoneNumbersCountryRestrictionsTaskState(IScanTaskBehavior scanTaskBehavior)
        {
            Guard.ArgumentIsNotNull(scanTaskBehavior);

            return _compromisedPhoneNumbersCountryRestrictionsTaskStateFactory(scanTaskBehavior);
        }

        /// <summary>
        /// Phone-number counterpart of CreateCompromisedAccountsNotStartedTaskState. Neither method
        /// passes a storage supplier.
        /// </summary>
        public CompromisedPhoneNumbersNotStartedTaskState CreateCompromisedPhoneNumbersNotStartedTaskState(IScanTaskBehavior scanTaskBehavior)
        {
            Guard.ArgumentIsNotNull(scanTaskBehavior);

            return _compromisedPhoneNumbersNotStartedTaskStateFactory(scanTaskBehavior);
        }

        public CompromisedPhoneNumbersNothingToCheckTaskState CreateCompromisedPhoneNumbersNothingToCheckTaskState(IScanTaskBehavior scanTaskBehavior)
        {
            Guard.ArgumentIsNotNull(scanTaskBehavior);

            // The supplier is backed by the phone-number list view model. As with the accounts
            // methods, the view model is created only when the state invokes the supplier, and
            // again on every later invocation.
            return _compromisedPhoneNumbersNothingToCheckTaskStateFactory(scanTaskBehavior, () => _compromisedPhoneNumberListViewModelFactory());
        }

        public CompromisedPhoneNumbersLeaksFoundTaskState CreateCompromisedPhoneNumbersLeaksFoundTaskState(IScanTaskBehavior scanTaskBehavior)
        {
            Guard.ArgumentIsNotNull(scanTaskBehavior);

            // Gets a separate lambda from the nothing-to-check state, so each state decides for
            // itself when to request the phone-number storage.
            return _compromisedPhoneNumbersLeaksFoundTaskStateFactory(scanTaskBehavior, () => _compromisedPhoneNumberListViewModelFactory());
        }

        public CompromisedDataScanningTaskState CreateCompromisedPhoneNumbersScanningTaskState(IScanTaskBehavior scanTaskBehavior)
        {
            Guard.ArgumentIsNotNull(scanTaskBehavior);

            // Calls the same delegate as the accounts scanning method, with only this phone-number
            // supplier differing. A change to that delegate's signature therefore affects both
            // scanning paths.
            return _compromisedDataScanningTaskStateFactory(scanTaskBehavior, () => _compromisedPhoneNumberListViewModelFactory());
        }
        
        /// <summary>
        /// Mirrors CreateCompromisedAccountsNotAcceptedBrinenoAgreementTaskState, returning the
        /// phone-number agreement state as the common agreement type.
        /// </summary>
        public CompromisedDataNotAcceptedBrinenoAgreementTaskState CreateCompromisedPhoneNumbersNotAcceptedBrinenoAgreementTaskState(IScanTaskBehavior scanTaskBehavior)
        {
            Guard.ArgumentIsNotNull(scanTaskBehavior);
            
            return _compromisedPhoneNumbersNotAcceptedBrinenoAgreementTaskStateFactory(scanTaskBehavior);
        }
    }
}
