/*
 * Drives the chat message shown when a license migration is forced. At construction it maps the
 * base's activation scenario to a ForcedMigrationType and traces it. Both the continue command and
 * OnContinueScenario call Handler.StartMigration. Whether the user may reject the migration is
 * asked of the handler lazily, once. When rejection is allowed, the cancel confirmation becomes
 * CancelMigration, and exit rejects the migration instead of taking the base exit path.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.Chat.ViewModel;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Mvvm;
using JetBrains.Annotations;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Migration
{
    /// <summary>
    /// ViewModel для сообщения, в котором описывается необходимость миграции лицензии на новую версию.
    /// Отображается при принудительном запуске процесса миграции лицензии.
    /// </summary>
    [UiEventStatistics]
    public sealed class StartForcedMigrationMessageItem : LicenseActivationMigrationRejectMandatoryScenarioMessageItem<IMigrationConfirmStartForcedHandler>
    {
        /// <summary>
        /// Lazy, so CanRejectMigration is queried only when GetConfirmationObject or OnExit first
        /// reads Value. Later reads reuse that first answer.
        /// </summary>
        private Lazy<bool> _canReject;

        /// <summary>
        /// Конструктор ViewModel для сообщения, в котором описывается необходимость миграции лицензии на новую версию
        /// </summary>
        public StartForcedMigrationMessageItem(
            [NotNull] IMigrationConfirmStartForcedHandler handler,
            [NotNull] IWizardViewModel wizardViewModel,
            [NotNull] Func<IProductNameForTierProvider> productNameForTierProvider,
            [NotNull] Func<IProductNameProvider> productNameProvider)
            : base(handler, wizardViewModel, productNameForTierProvider, productNameProvider)
        {
            // Runs after the base constructor and reads ActivationScenario. An unmapped scenario
            // throws UnexpectedValueException, so the item is never constructed.
            ForcedMigrationType = GetForcedMigrationType();
            Tracer.TraceInformation($"{nameof(ForcedMigrationType)}: {ForcedMigrationType}");

            // The button does the same as OnContinueScenario: both start the migration through the
            // handler.
            ContinueCommand = new DelegateCommand(() =>
                {
                    Tracer.TraceInformation("Handler.StartMigration");
                    Handler.StartMigration();
                }
            );

            // The closure calls the handler only on the first read of Value, never during
            // construction.
            _canReject = new Lazy<bool>(() =>
            {
                var canReject = Handler.CanRejectMigration();
                Tracer.TraceInformation($"Can reject: {canReject}");
                return canReject;
            });
        }

        /// <summary>
        /// Command for continue activation scenario
        /// </summary>
        public ICommand ContinueCommand { get; }

        /// <summary>
        /// Тип принудительной миграции
        /// </summary>
        public ForcedMigrationType ForcedMigrationType { get; }

        /// <inheritdoc />
        public override bool ShouldConfirmExit => true;

        /// <inheritdoc />
        public override bool ShouldConfirmCancel => true;

        /// <inheritdoc />
        public override void OnContinueScenario()
        {
            Tracer.TraceInformation("Handler.StartMigration on continue scenario");
            Handler.StartMigration();
        }

        /// <inheritdoc />
        public override ChatConfirmationObject GetConfirmationObject()
        {
            // If rejection is allowed, the user is asked to confirm cancelling the migration.
            // Otherwise the base chooses the confirmation.
            return _canReject.Value
                ? new ChatConfirmationObject(ConfirmationType.CancelMigration)
                : base.GetConfirmationObject();
        }

        /// <inheritdoc />
        public override ExitBehaviour OnExit(bool isOnWindowClose)
        {
            // When rejection is allowed, exit rejects the migration and returns Custom, and the
            // base OnExit is skipped. isOnWindowClose is not used in this branch.
            if (_canReject.Value)
            {
                Tracer.TraceInformation("Handler.RejectMigration() on exit");
                Handler.RejectMigration();
                return ExitBehaviour.Custom;
            }
            return base.OnExit(isOnWindowClose);
        }

        /// <summary>
        /// Example: TrialMigration with target key type PointProduct gives Convertation, and any
        /// other target type gives Replace.
        /// </summary>
        private ForcedMigrationType GetForcedMigrationType()
        {
            switch (ActivationScenario)
            {
                // Embedded trial migration always maps to Replace, without asking the handler for
                // the target type.
                case ActivationScenarioType.EmbeddedTrialMigration:
                    return ForcedMigrationType.Replace;
                case ActivationScenarioType.TrialMigration:
                {
                    // This is the only scenario that queries the handler for the target license
                    // type.
                    var targetType = Handler.GetTargetLicenseType();
                    Tracer.TraceInformation($"TargetType: {targetType}");
                    return targetType == Platform.NativeInterop.Eka.Licensing.Facade.Product.KeyType.PointProduct
                        ? ForcedMigrationType.Convertation
                        : ForcedMigrationType.Replace;
                }
                case ActivationScenarioType.TrialDowngradeToFreeMigration:
                    return ForcedMigrationType.TrialDowngradedToFree;
                case ActivationScenarioType.CommercializationController:
                    return ForcedMigrationType.LicenseBecameAccountBased;
                case ActivationScenarioType.FreeConvertationMigration:
                    return ForcedMigrationType.RenewConnected;
                case ActivationScenarioType.MigrationBeforeActivatePreinstalled:
                    return ForcedMigrationType.MigrationBeforeActivatePreinstalled;
                // Any scenario not listed above throws with the scenario value.
                default:
                    throw new UnexpectedValueException(ActivationScenario);
            }
        }
    }
}
