/*
 * Shared base for messages shown while a migration is running. It marks them as
 * ISingleVisibleMessage, and on window close it completes the scenario with false and false and
 * then returns true.
 */
using System;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Chat.Controls;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.UI.Core.Statistic;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Migration
{
    [UiEventStatistics]
    public abstract class MigrationInProgressBaseMessageItem<THandler>
        : LicenseActivationMigrationMessageItem<THandler>, ISingleVisibleMessage
        where THandler : class, IHybridActivationMigrationHandler
    {
        protected MigrationInProgressBaseMessageItem(
            THandler handler,
            IWizardViewModel wizardViewModel,
            Func<IProductNameForTierProvider> productNameProvider)
            : base(handler, wizardViewModel, productNameProvider)
        {
        }

        /// <summary>
        /// MigrationInProgressChangingProductMessageItem calls this after switching its handler to
        /// silent mode.
        /// </summary>
        public override bool OnWindowClose()
        {
            Tracer.TraceInformation("Complete scenario on close window");
            CompleteScenario(false, false);

            return true;
        }
    }
}
