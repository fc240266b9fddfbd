/*
 * Message shown while the product is being changed during a migration; it differs from its base
 * only in what happens when the window is closed.
 */
using System;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Migration
{
    [UiEventStatistics]
    public sealed class MigrationInProgressChangingProductMessageItem : MigrationInProgressBaseMessageItem<IMigrationPreparingHandler>
    {
        public MigrationInProgressChangingProductMessageItem(
            IMigrationPreparingHandler handler,
            IWizardViewModel wizardViewModel,
            Func<IProductNameForTierProvider> productNameProvider)
            : base(handler, wizardViewModel, productNameProvider)
        {
        }

        /// <summary>
        /// Switches the handler to silent mode first, then lets the base complete the scenario and
        /// return true.
        /// </summary>
        public override bool OnWindowClose()
        {
            Tracer.TraceInformation("SwitchToSilentMigration on close window");
            Handler.SwitchToSilentMode();
            return base.OnWindowClose();
        }
    }
}
