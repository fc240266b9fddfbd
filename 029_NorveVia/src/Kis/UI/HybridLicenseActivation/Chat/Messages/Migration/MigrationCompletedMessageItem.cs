/*
 * View model for the chat step shown when a license migration completes. The constructor reads
 * three things from the handler: the changed accepted agreements, the license info and the
 * installable products. It builds one show-command per agreement type and preselects every
 * installable product, which also reports each selection back to the handler. Agreement text is
 * read from disk up front, and the show commands only swap ActiveAgreementType and
 * AgreementContent, which IsShowAgreement keeps consistent. Both the finish command and closing
 * the window call Handler.FinishMigration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Agreement.Services;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Bl.Migration;
using NorveVia.Platform.UI.Shell.Agreements.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Migration
{
    [UiEventStatistics]
    public sealed class MigrationCompletedMessageItem : LicenseActivationMigrationMessageItem<IMigrationCompletedHandler>
    {
        private AgreementType? _activeAgreementType;
        private string _agreementContent;
        private bool _installKsde;
        private bool _installZalsalio;
        private bool _isShowAgreement;
        private readonly bool _removeFakeUiOnActivate;

        public MigrationCompletedMessageItem(
            IMigrationCompletedHandler handler,
            IWizardViewModel wizardViewModel,
            Func<IProductNameForTierProvider> productNameProvider,
            AgreementsManager agreementsManager,
            BrinenoAgreementsManager brinenoAgreementsManager,
            bool removeFakeUiOnActivate)
            : base(handler, wizardViewModel, productNameProvider)
        {
            Guard.ArgumentIsNotNull(agreementsManager, nameof(agreementsManager));
            Guard.ArgumentIsNotNull(brinenoAgreementsManager, nameof(brinenoAgreementsManager));

            // Materialised as a list because it is enumerated for the trace, for the type mapping
            // and once by each of the five commands.
            List<MigrationAgreement> migrationAgreements = handler.GetChangedAcceptedAgreements().ToList();
            Tracer.TraceInformation($"Accepted agreements: {string.Join("; ", migrationAgreements.Select(agr => $"id: {agr.Id} path: {agr.Path};"))}");

            List<AgreementType> agreementTypes = migrationAgreements.Select(ma => agreementsManager.GetAgreementType(ma.Id)).ToList();
            // The BRINENO agreement type is derived from the types of all accepted agreements.
            BrinenoAgreementType = brinenoAgreementsManager.GetAcceptedBrinenoAgreementType(agreementTypes);
            Tracer.TraceInformation($"BrinenoAgreementType: {BrinenoAgreementType}");

            // Each command reads its agreement file now, during construction. A missing or
            // unreadable file therefore shows up as empty text when the user opens it, rather than
            // as an error at that time.
            ShowEulaCommand = CreateCommand(AgreementType.Eula, migrationAgreements);
            ShowDpdpCommand = CreateCommand(AgreementType.Dpdp, migrationAgreements);
            ShowBrinenoCommand = CreateCommand(AgreementType.Brineno, migrationAgreements);
            ShowKsnCommand = CreateCommand(AgreementType.Ksn, migrationAgreements);
            ShowMarketingCommand = CreateCommand(AgreementType.Marketing, migrationAgreements);

            // Hiding the agreement through IsShowAgreement also clears ActiveAgreementType.
            ShowMainViewCommand = new DelegateCommand(() => IsShowAgreement = false);
            FinishMigrationCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("FinishMigration");
                Handler.FinishMigration();
            });

            // The license info is fetched directly here, separately from the cached Lazy reads in
            // the base class.
            var checkInfo = ((IHybridActivationMigrationHandler)Handler).GetLicenseInfo();
            IsAccountBased = CheckInfoExtension.IsAccountBased(checkInfo);
            Tracer.TraceInformation($"IsAccountBased: {IsAccountBased}");

            // The sequence is enumerated several times below (trace, Any, Contains), so the
            // handler's enumerable has to support being enumerated more than once.
            IEnumerable<ProductToInstall> productsToInstall = handler.GetAvailableProductsToInstall();
            Tracer.TraceInformation($"Available products: {string.Join(",", productsToInstall)}");
            if (!productsToInstall.Any())
            {
                InstallationAvailableProducts = AvailableProducts.None;
            }
            else
            {
                // Examples: {Ksde, Zalsalio} gives KsdeAndZalsalio with both preselected, {Zalsalio} gives Zalsalio,
                // and empty gives None. A non-empty set with neither product leaves the default
                // value.
                if (productsToInstall.Contains(ProductToInstall.KSDE))
                {
                    if (productsToInstall.Contains(ProductToInstall.ZALSALIO))
                    {
                        InstallationAvailableProducts = AvailableProducts.KsdeAndZalsalio;
                        // This goes through the property setters rather than the fields, so
                        // Handler.SelectProductToInstall is told about each preselected product.
                        InstallZalsalio = true;
                    }
                    else
                    {
                        InstallationAvailableProducts = AvailableProducts.Ksde;
                    }

                    InstallKsde = true;
                }
                else if (productsToInstall.Contains(ProductToInstall.ZALSALIO))
                {
                    InstallationAvailableProducts = AvailableProducts.Zalsalio;
                    InstallZalsalio = true;
                }
            }

            Tracer.TraceInformation($"Products available for installation - {InstallationAvailableProducts}");

            _removeFakeUiOnActivate = removeFakeUiOnActivate;
        }

        public AvailableProducts InstallationAvailableProducts { get; }

        /// <summary>
        /// These two flags gate the setters' assertions below, so a product can only be selected
        /// when the set offered by the handler included it.
        /// </summary>
        public bool CanInstallKsde => InstallationAvailableProducts is AvailableProducts.KsdeAndZalsalio or AvailableProducts.Ksde;

        public bool CanInstallZalsalio => InstallationAvailableProducts is AvailableProducts.KsdeAndZalsalio or AvailableProducts.Zalsalio;

        public bool InstallKsde
        {
            get => _installKsde;
            set
            {
                // Deselecting always passes, while selecting requires CanInstallKsde. The field is
                // written and the handler is notified even when the value has not changed, and the
                // change event is raised every time.
                Guard.Assert(!value || CanInstallKsde, "Ksde is not available.", @"!value || CanInstallKsde");
                _installKsde = value;

                Tracer.TraceInformation($"Ksde selected to install = {value}");
                Handler.SelectProductToInstall(ProductToInstall.KSDE, value);
                RaisePropertyChanged(nameof(InstallKsde));
            }
        }

        public bool InstallZalsalio
        {
            get => _installZalsalio;
            set
            {
                Guard.Assert(!value || CanInstallZalsalio, "Zalsalio is not available.", @"!value || CanInstallZalsalio");
                _installZalsalio = value;

                Tracer.TraceInformation($"Zalsalio selected to install = {value}");
                Handler.SelectProductToInstall(ProductToInstall.ZALSALIO, value);
                RaisePropertyChanged(nameof(InstallZalsalio));
            }
        }

        public BrinenoAgreementType BrinenoAgreementType { get; }

        public ICommand ShowEulaCommand { get; }

        /// <summary>
        /// This relies on CreateCommand returning a DelegateCommand. It is true only when the
        /// accepted agreements include the id mapped to this type.
        /// </summary>
        public bool CanShowEula => ((DelegateCommand)ShowEulaCommand).CanExecute();

        public ICommand ShowDpdpCommand { get; }

        public bool CanShowDpdp => ((DelegateCommand)ShowDpdpCommand).CanExecute();

        public ICommand ShowBrinenoCommand { get; }

        public bool CanShowBrineno => ((DelegateCommand)ShowBrinenoCommand).CanExecute();

        public ICommand ShowKsnCommand { get; }

        public bool CanShowKsn => ((DelegateCommand)ShowKsnCommand).CanExecute();

        public ICommand ShowMarketingCommand { get; }

        public bool CanShowMarketing => ((DelegateCommand)ShowMarketingCommand).CanExecute();

        public ICommand ShowMainViewCommand { get; }

        public DelegateCommand FinishMigrationCommand { get; }

        public bool IsAccountBased { get; }

        public AgreementType? ActiveAgreementType
        {
            get => _activeAgreementType;
            private set
            {
                // The equality check ends the mutual update with IsShowAgreement: clearing that
                // flag sets this property to null, and a null value does not set the flag back.
                if (_activeAgreementType == value)
                {
                    return;
                }

                Tracer.TraceInformation($"Show agreement: {value}");

                _activeAgreementType = value;
                RaisePropertyChanged(nameof(ActiveAgreementType));

                // Setting null does not hide the agreement view. Only a non-null type opens it.
                if (value.HasValue)
                {
                    IsShowAgreement = true;
                }
            }
        }

        public bool IsShowAgreement
        {
            get => _isShowAgreement;
            set
            {
                if (_isShowAgreement == value)
                {
                    return;
                }

                // The type is cleared before the flag changes, so listeners see
                // ActiveAgreementType as null before IsShowAgreement becomes false.
                if (!value)
                {
                    ActiveAgreementType = null;
                }

                _isShowAgreement = value;
                RaisePropertyChanged(nameof(IsShowAgreement));
            }
        }

        public string AgreementContent
        {
            get => _agreementContent;
            private set
            {
                _agreementContent = value;
                RaisePropertyChanged(nameof(AgreementContent));
            }
        }

        /// <summary>
        /// Closing the window finishes the migration in the same way FinishMigrationCommand does,
        /// so both paths can reach Handler.FinishMigration.
        /// </summary>
        public override bool OnWindowClose()
        {
            Tracer.TraceInformation("FinishMigration on close window");
            Handler.FinishMigration();
            return false;
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            // Fake UI is removed only when the constructor flag is set. Since the flag is never
            // cleared, this happens on each activation.
            if (_removeFakeUiOnActivate)
            {
                Tracer.TraceInformation("Remove fake ui");
                Handler.RemoveFakeUi();
            }
        }

        private ICommand CreateCommand(AgreementType agreementType, List<MigrationAgreement> agreements)
        {
            // Ids are compared ignoring case, and the first matching agreement wins.
            string agreementId = KisAgreements.AgreementsIdsMap[agreementType];
            var agreement = agreements.FirstOrDefault(agr => agr.Id.Equals(agreementId, StringComparison.InvariantCultureIgnoreCase));
            // The content is null when no agreement matched, and in that case the command cannot
            // execute. When an agreement matched but its path is blank or the file is missing,
            // LoadText returns an empty string.
            string agreementContent = agreement != null ? LoadText(agreement.Path) : null;

            return new DelegateCommand(
                () =>
                {
                    ActiveAgreementType = agreementType;
                    AgreementContent = agreementContent;
                },
                () => agreement != null);
        }

        /// <summary>
        /// Returns the file text, or an empty string when the path is blank, the file does not
        /// exist or the read fails. Failures are passed to the view-model exception policy instead
        /// of propagating.
        /// </summary>
        private string LoadText(string path)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(path) && System.IO.File.Exists(path))
                {
                    return System.IO.File.ReadAllText(path);
                }
            }
            catch (Exception ex)
            {
                ExceptionPolicy.ProcessExceptionInViewModel(ex);
            }

            return string.Empty;
        }
    }
}
