/*
 * Shows a set of criteria as a checkable list and lets the user commit the checked ones or cancel.
 * The constructor wraps each criterion in an item view model, checks every item, and sets
 * IsUnsafeCriterion if any criterion is ActiveX or is a certificate criterion that does not use
 * the certificate thumbprint. Commit passes the checked criteria to the caller's callback and then
 * returns to the rule-editing page through the view launcher. Cancel goes back through the back
 * navigation service, using the region navigation service stored in OnNavigatedTo. Each change in
 * the checked state raises CanExecuteChanged, so Commit stays enabled only while at least one item
 * is checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items.Criteria;
using NorveVia.Kes.UI.EnterpriseApplicationControl.Extensions;
using NorveVia.Kes.UI.EnterpriseApplicationControl.Services;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl
{
    public sealed class PreviewCriteriaViewModel : BaseViewModel, IUserCommandTarget, INavigationAware
    {
        /// <summary>
        /// Set only in OnNavigatedTo and null until then; GoBack passes it on as it is.
        /// </summary>
        private IRegionNavigationService _navigationService;
        private readonly IInternalEacViewLauncher _viewLauncher;
        /// <summary>
        /// Called on Commit with the checked criteria; what is done with them is up to the caller.
        /// </summary>
        private readonly Action<ICollection<Criterion>> _commitAction;
        private readonly BackNavigationService _backNavigationService;

        public UserCommands SupportedCommands { get; } =
            UserCommands.Cancel | UserCommands.Commit;

        public PreviewCriteriaViewModel(IEnumerable<Criterion> criteria, ICriteriaItemFactory criteriaItemFactory, IInternalEacViewLauncher viewLauncher, BackNavigationService backNavigationService, Action<ICollection<Criterion>> commitAction)
        {
            Guard.ArgumentIsNotNull(criteria, nameof(criteria));
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);
            _commitAction = Guard.EnsureArgumentIsNotNull(commitAction);
            _backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService);

            // IsUnsafeCriterion is set as a side effect of this projection, so it is correct only
            // once the collection has enumerated the sequence.
            Criteria = new CheckableItemsCollection<CriterionItemViewModel>(criteria.Select(c =>
            {
                // Once the flag is true, the short-circuit skips the check for the rest; with
                // [ActiveX, file, certificate], only the first criterion is examined.
                if (!IsUnsafeCriterion && CheckCriterionUnsafety(c))
                {
                    IsUnsafeCriterion = true;
                }

                return criteriaItemFactory.MakeCriteriaItemViewModel(c);
            }));

            // Everything starts checked, so committing without changes applies every criterion
            // given.
            Criteria.AllItemsChecked = true;
            // Re-raises the header checkbox state and command availability whenever any item is
            // toggled.
            Criteria.CheckedStateChanged += (_, __) =>
            {
                RaisePropertyChanged(nameof(IsAllItemsChecked));
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            };
        }

        public CheckableItemsCollection<CriterionItemViewModel> Criteria { get; }

        /// <summary>
        /// Passes straight through to the collection, so setting it checks or unchecks all items at
        /// once.
        /// </summary>
        public bool? IsAllItemsChecked
        {
            get => Criteria.AllItemsChecked;
            set => Criteria.AllItemsChecked = value;
        }

        public bool IsUnsafeCriterion { get; private set; }

        public event EventHandler CanExecuteChanged;

        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
        {
            _navigationService = Guard
                .EnsureArgumentIsNotNull(navigationContext)
                .NavigationService;
        }

        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => true;

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// Commit is the apply action here; any command outside SupportedCommands is
        /// refused.
        /// </summary>
        public bool CanExecute(UserCommands command) => command switch
        {
            UserCommands.Cancel => true,
            UserCommands.Commit => Criteria.HasCheckedItems,
            _ => false
        };

        /// <summary>
        /// Commands other than Cancel and Commit are ignored.
        /// </summary>
        public void Execute(UserCommands command)
        {
            if (command == UserCommands.Cancel)
            {
                GoBack();
            }
            else if (command == UserCommands.Commit)
            {
                // ToList builds a fixed list, so the callback gets a concrete collection and not a
                // lazy query over the live checked items.
                var criteriaList = Criteria.CheckedItems.Select(c => c.GetCriterion()).ToList();
                _commitAction(criteriaList);
                
                // Unlike Cancel, Commit does not use the back navigation service; it returns to
                // the rule-editing page.
                _viewLauncher.GoBackToEditRulePage();
            }
        }

        /// <summary>
        /// Returns true for ActiveX criteria and for certificate criteria whose
        /// UseCertificateThumbprint is false, and false for every other criterion.
        /// </summary>
        private bool CheckCriterionUnsafety(Criterion criterion)
        {
            Guard.ArgumentIsNotNull(criterion, nameof(criterion));

            if (criterion.CriterionType == CriterionType.ActiveX)
            {
                return true;
            }

            if (criterion.IsCertificateCriterion() && criterion.FileInfo.UseCertificateThumbprint == false)
            {
                return true;
            }

            return false;
        }

        private void GoBack() => _backNavigationService.GoBack(_navigationService);
    }
}
