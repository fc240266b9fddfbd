/*
 * Message shown when a migration is ready to run. Its constructor starts the migration process and
 * asks the handler to restart the product once that start completes.
 */
using System;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Migration
{
    [UiEventStatistics]
    public sealed class MigrationInProgressReadyToPerformMessageItem : MigrationInProgressBaseMessageItem<IMigrationPerformHandler>
    {
        public MigrationInProgressReadyToPerformMessageItem(
            IMigrationPerformHandler handler,
            IWizardViewModel wizardViewModel,
            IProductNameProvider productNameProvider,
            Func<IProductNameForTierProvider> productNameForTierProvider,
            MigrationProcessStarter migrationProcessStarter)
            : base(handler, wizardViewModel, productNameForTierProvider)
        {
            Guard.ArgumentIsNotNull(migrationProcessStarter);
            Guard.ArgumentIsNotNull(productNameProvider);

            // The host product name comes from the plain provider, while TargetProductName comes
            // from the base class through the tier provider.
            var hostProductName = productNameProvider.GetProductName();

            // The process starts as a side effect of construction. If TryStart returns false,
            // nothing is scheduled and no restart is requested.
            if (migrationProcessStarter.TryStart(hostProductName, TargetProductName, out var migrationProcessTask))
            {
                migrationProcessTask.ContinueWith(migrationProcess =>
                {
                    // Runs when the start task finishes and passes the process Id to the handler,
                    // using the constructor's handler parameter.
                    handler.RestartProduct(migrationProcess.Result.Id);
                });
            }
        }
    }
}
