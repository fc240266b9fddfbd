/*
 * Presents the activation wizard's license-choice step, where the user picks one of the licenses
 * the handler reports and activates it. `OnActivate` pulls the licenses and a reserved license ID
 * from the handler, wraps each license in a view model, preselects one where it can, and raises
 * property changes for the view. Each license view model gets `SelectLicense` as its callback.
 * `SelectLicense` stores the chosen ID and re-evaluates `SelectLicenseCommand`, which stays
 * disabled until an ID is stored. The other commands forward to the handler or open account,
 * support or help pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Chat.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel.ChooseLicense;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    [UiEventStatistics]
    public class ChooseLicenseMessageItem : LicenseActivationMessageItem<IHybridActivationChooseLicenseHandler>
    {
        public ChooseLicenseMessageItem(IHybridActivationChooseLicenseHandler handler, IWizardViewModel wizardModel) : 
            base(handler, wizardModel)
        {
            EntityName = EntityNameList.ChooseLicense;
            var brinenoPortalRedirector = Services.Get<BrinenoPortalRedirector>();
            var navigationCommands = Services.Get<ShellNavigationController>();
            var urlProvider = Services.Get<ProductUrlProvider>();
            // `GetType().Name` passes the runtime type's name, so a subclass would report its own
            // name here.
            GoToMyAccountCommand = new DelegateCommand(() => brinenoPortalRedirector.OpenMyLicensesPage(GetType().Name));
            ShowSupportCommand = new DelegateCommand(() => navigationCommands.ShowSupport());
            OpenKbArticleCommand = new DelegateCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(urlProvider.NoLicenseSlotsLink()));
            EnterActivationCodeCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Enter activation code");
                Handler.EnterActivationCode();
            });
            EnterNewEmailCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Enter new email");
                Handler.EnterNewEmail();
            });
            UpdateLicenses = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Update licenses from ucp");
                Handler.RefreshLicenses();
            });

            // The predicate keeps the command disabled while the stored ID is `Guid.Empty`, and
            // `Activate` receives whatever ID `SelectLicense` stored last.
            _selectLicenseCommand = new DelegateCommand(() => Handler.Activate(_selectedLicenseId), () => _selectedLicenseId != Guid.Empty);
            _selectedLicenseId = Guid.Empty;
        }

        public ICommand GoToMyAccountCommand { get; }

        public ICommand ShowSupportCommand { get; }
        
        public ICommand UpdateLicenses { get; }
        
        public ICommand OpenKbArticleCommand { get; }
        
        public ICommand EnterActivationCodeCommand { get; }
        
        public ICommand EnterNewEmailCommand { get; }
        
        public ICommand SelectLicenseCommand => _selectLicenseCommand;
        
        public bool HasBuiltinValidLicense { get; private set; }

        public ICollection<AvailableLicenseViewModel> AvailableLicenses { get; private set; }
        
        public bool IsOnlyOneLicenseAvailable { get; private set; }

        /// <summary>
        /// Re-reads `CanExecute` on every access, so it reflects the command's state at the moment
        /// it is read.
        /// </summary>
        public bool IsEnterNewEmailCommandAvailable => EnterNewEmailCommand.CanExecute(null);

        public bool HasExtendableLicenses { get; private set; }

        public override bool ShouldConfirmExit => true;

        protected override void OnActivate()
        {
            base.OnActivate();

            // `GetLicenses` reports success as its return value, which `Guard.Assert` checks. Its
            // three out values feed the properties set below.
            Guard.Assert(Handler.GetLicenses(out var licenses, out var hasValidBuiltinLicense, out var reservedLicenseId), "Error returned by GetLicenses(...)");

            HasBuiltinValidLicense = hasValidBuiltinLicense;
            // Each license gets extend-button content looked up by its ID and `SelectLicense` as
            // its selection callback. `ToArray` creates the view models once, so the preselection,
            // the extendability check and the statistics loop all work on the same instances.
            AvailableLicenses = licenses.Select(l =>
            {
                var button = Handler.GetExtendButtonContent(l.LicenseId);
                return _availableLicenseFactory.CreateAvailableLicense(l, SelectLicense, button);
            }).ToArray();
            IsOnlyOneLicenseAvailable = AvailableLicenses.Count == 1;

            // With exactly one license it is selected outright. With two or more, the one whose ID
            // matches `reservedLicenseId` is selected, and nothing is selected if none matches.
            // With zero licenses, neither branch selects anything.
            if (IsOnlyOneLicenseAvailable)
            {
                AvailableLicenses.First().IsSelected = true;
            }
            else if (reservedLicenseId != null)
            {
                var license = AvailableLicenses.FirstOrDefault(license => license.LicenseId == reservedLicenseId);
                if (license != null)
                {
                    license.IsSelected = true;
                }
            }

            // This is only ever set to true and is never reset, so once any activation finds an
            // extendable license the flag stays true on later activations.
            if (AvailableLicenses.Any(l => l.CanExtendMaximumSlots))
            {
                HasExtendableLicenses = true;
            }

            // Raised after every property above is assigned, so bindings read a consistent state
            // in one pass.
            RaiseAllPropertiesChanged();

            // The flag is cleared before the loop, so the shown statistics are sent at most once
            // per instance.
            if (_isNeedSendContentShown)
            {
                _isNeedSendContentShown = false;
                foreach (var license in AvailableLicenses)
                {
                    license.SendShownStatistic();
                }
            }

            Tracer.TraceInformation($"{nameof(HasBuiltinValidLicense)}: {HasBuiltinValidLicense}; {nameof(IsOnlyOneLicenseAvailable)}: {IsOnlyOneLicenseAvailable}; {nameof(IsEnterNewEmailCommandAvailable)}: {IsEnterNewEmailCommandAvailable}; {nameof(HasExtendableLicenses)}: {HasExtendableLicenses}");
        }

        /// <summary>
        /// Receives the license the user picked. With licenses A, B and C, picking B clears
        /// `IsSelected` on A and C (compared by reference), stores B's ID, and raises
        /// `CanExecuteChanged` so the view re-queries the predicate and enables activation.
        /// </summary>
        private void SelectLicense(AvailableLicenseViewModel license)
        {
            Guard.ArgumentIsNotNull(license);
            Tracer.TraceInformation($"Selected license {license.LicenseId}");

            AvailableLicenses.Where(l => l != license).ForEach(l => l.IsSelected = false);
            _selectedLicenseId = license.LicenseId;
            ((BaseCommand)_selectLicenseCommand).RaiseCanExecuteChanged();
        }

        private readonly DelegateCommand _selectLicenseCommand;
        /// <summary>
        /// `Guid.Empty` means no license has been chosen yet.
        /// </summary>
        private Guid _selectedLicenseId;
        private readonly AvailableLicenseFactory _availableLicenseFactory = new AvailableLicenseFactory();
        private bool _isNeedSendContentShown;
    }
}
