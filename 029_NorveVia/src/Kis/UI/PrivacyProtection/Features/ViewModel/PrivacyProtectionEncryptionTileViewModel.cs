/*
 * Encryption tile: the primary button opens the create-vault wizard, and the secondary button
 * either imports an existing vault or opens the encryption view, depending on TileState. TileState
 * is worked out on each activation by a task that asks the lazily created encryption service for
 * its vault list. That task runs through a factory whose scheduler is built with a limit of 1.
 * While the tile is active, feature state changes refresh the primary-button enabled flag and the
 * footer tag.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Kis.UI.PrivacyProtection.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.ThirdParty.Threading;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;

namespace NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel
{
    [UiEventStatistics(Send = Send.AllCommands)]
    public sealed class PrivacyProtectionEncryptionTileViewModel : PrivacyProtectionTileViewModelBase, IActivationAware
    {
        public const FeatureId TileFeatureId = FeatureId.Encryption;
        public const FeatureCardTileType TileType = FeatureCardTileType.Encryption;
        /// <summary>
        /// Lazy, so the encryption service is first created by UpdateState or
        /// AddExistingVaultToList, not by the constructor.
        /// </summary>
        private readonly Lazy<EncryptionService> _encryptionServiceProvider;
        private readonly VaultOperationErrorProcessor _vaultOperationErrorProcessor;
        /// <summary>
        /// ImportVault raises this request with AddExistingVaultToList as the callback, which
        /// receives the vault name as a string.
        /// </summary>
        public BrowseFileOrFolderRequest FileRequestInteraction { get; } = new BrowseFileOrFolderRequest();
        /// <summary>
        /// Each ActivateCore queues UpdateState here, on a LimitedTaskScheduler constructed with a
        /// limit of 1.
        /// </summary>
        private readonly TaskFactory _taskFactory = new TaskFactory(new LimitedTaskScheduler(1));
        public PrivacyProtectionEncryptionTileViewModel(
            [NotNull] ViewNavigator viewLauncher,
            [NotNull] ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            [NotNull] FeaturePromoModeSelector promoModeSelector,
            [NotNull] IProductFeaturesProvider productFeaturesProvider,
            [NotNull] Lazy<EncryptionService> encryptionServiceProvider,
            [NotNull] VaultOperationErrorProcessor errorProcessor,
            [NotNull] IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            [NotNull] PurchaseScenarioHolder purchaseScenarioHolder,
            [NotNull] ProductUrlProvider urlProvider)
            : base(
            PrivacyProtectionSectionKind.DataSecurity,
            TileFeatureId,
            TileType,
            tileVisibilityProviderFactory,
            promoModeSelector,
            productFeaturesProvider,
            featureAvailableTiersProvider,
            viewLauncher, 
            purchaseScenarioHolder,
            urlProvider)
        {
            _encryptionServiceProvider = Guard.EnsureArgumentIsNotNull(encryptionServiceProvider);
            _vaultOperationErrorProcessor = Guard.EnsureArgumentIsNotNull(errorProcessor);
        }

        /// <summary>
        /// Holds the enum's default value until the first UpdateState has set it.
        /// </summary>
        public PrivacyProtectionEncryptionTileState TileState { get; private set; }

        public override string HelpId => "PrivacyProtectionEncryption";

        public override bool IsPrimaryButtonEnabled => !IsBlocked;

        public override bool IsSecondaryButtonVisible => true;

        /// <summary>
        /// Example: with a content tag "T", a blocked tile gives "T_Blocked" and an unblocked tile
        /// gives "T".
        /// </summary>
        public override string TileFooterContentTag => IsPrimaryButtonEnabled ? TileContentTag : TileContentTag + "_Blocked";

        public override void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            if (command.Command == PrimaryButtonCommand)
            {
                builder.AppendFlag("IsInPromoState", IsInPromoState);
            }
        }

        protected override string GetKbArticleId()
        {
            return UrlProvider.EncryptionLearnMoreLink();
        }

        protected override void ActivateCore()
        {
            base.ActivateCore();
            // The refresh is queued and not awaited, so activation carries on while the vault list
            // is read.
            _taskFactory.StartNew(UpdateState);
            Feature.StateChanged += OnFeatureStateChanged;
            // The direct call syncs the button and footer bindings without waiting for a feature
            // event.
            OnFeatureStateChanged(this, EventArgs.Empty);
        }

        protected override void DeactivateCore()
        {
            base.DeactivateCore();
            Feature.StateChanged -= OnFeatureStateChanged;
        }

        protected override void PrimaryButtonAction()
        {
            ViewNavigator.ShowCreateVaultWizard();
        }

        protected override void SecondaryButtonAction()
        {
            // Branches on the last computed state: NoVault imports, and anything else opens the
            // encryption view.
            if (TileState == PrivacyProtectionEncryptionTileState.NoVault)
            {
                ImportVault();
            }
            else
            {
                ViewNavigator.ShowEncryption(EmptyPurchaseScenario.Instance);
            }
        }

        private void UpdateState()
        {
            IList<string> vaultList = _encryptionServiceProvider.Value.GetVaultList();
            // Example: a list of two vault names gives HasVault, and an empty list gives NoVault.
            TileState = vaultList.Count > 0 ? PrivacyProtectionEncryptionTileState.HasVault : PrivacyProtectionEncryptionTileState.NoVault;
            Tracer.TraceInformation($"Encryption tile state {TileState}");
        }

        private void ImportVault()
        {
            FileRequestInteraction.Raise(AddExistingVaultToList);
        }

        private void AddExistingVaultToList(string vaultName)
        {
            // TryAddExistingVault returns only a bool, so on failure the dialog is always given
            // UnknownError.
            if (_encryptionServiceProvider.Value.TryAddExistingVault(vaultName))
            {
                ViewNavigator.ShowEncryption(EmptyPurchaseScenario.Instance);
            }
            else
            {
                _vaultOperationErrorProcessor.ShowAddExistingVaultErrorDialog(vaultName, VaultOperationResult.UnknownError);
            }
        }

        private void OnFeatureStateChanged(object sender, EventArgs eventArgs)
        {
            Tracer.TraceInformation($"Encryption feature state changed. primary button enabled = {IsPrimaryButtonEnabled}");

            RaisePropertyChanged(nameof(IsPrimaryButtonEnabled));
            RaisePropertyChanged(nameof(TileFooterContentTag));
        }
    }
}
