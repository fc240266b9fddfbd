/*
 * Chat message shown when a migration fails. The constructor converts the handler's raw integer
 * result into a ResultCode once. That Error value is used both for display and for the statistics
 * data attached to shown and click events. Finishing, either by the command or by closing the
 * window, calls Handler.FinishMigration, but only the command also completes the scenario.
 */
using System;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Chat.ViewModel;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Migration
{
    [UiEventStatistics]
    public sealed class MigrationFailedMessageItem : 
        LicenseActivationMigrationMessageItem<IMigrationFailedHandler>, 
        IUiEventModifierForShown, 
        IUiEventModifierForClick
    {
        public MigrationFailedMessageItem(
            IMigrationFailedHandler handler, 
            IWizardViewModel wizardViewModel,
            Func<IProductNameForTierProvider> productNameProvider)
            : base(handler, wizardViewModel, productNameProvider)
        {
            Error = GetMigrationFailedCode(handler.GetResult());

            // The handler is told to finish the migration first, and then the scenario is
            // completed with true and false.
            FinishMigrationCommand = new DelegateCommand(() =>
                {
                    Tracer.TraceInformation("FinishMigration");
                    Handler.FinishMigration();
                    CompleteScenario(true, false);
                });
        }

        public ResultCode Error { get; }

        public ICommand FinishMigrationCommand { get; }

        /// <summary>
        /// Closing the window still finishes the migration in the handler and returns true, but
        /// does not call CompleteScenario as the command does.
        /// </summary>
        public override bool OnWindowClose()
        {
            Tracer.TraceInformation("FinishMigration on close window");
            Handler.FinishMigration();
            return true;
        }

        /// <summary>
        /// Records both the numeric code and the enum name, so a value with no named member still
        /// carries its number.
        /// </summary>
        void IUiEventModifierForShown.ModifyWindowShownEvent(UiEventBuilder builder) => builder.SetData(
            new ShowChatErrorData
            {
                ErrorCode = (int)Error,
                ErrorName = Error.ToString()
            });

        void IUiEventModifierForClick.ModifyClickEvent(UiEventBuilder builder) => builder.SetData(
            new ClickChatErrorData
            {
                ErrorCode = (int)Error,
                ErrorName = Error.ToString()
            });

        /// <summary>
        /// Logs the converted code next to the raw result in hexadecimal; for example, a result of
        /// 255 is written as 0xFF.
        /// </summary>
        private ResultCode GetMigrationFailedCode(int result)
        {
            ResultCode resultCode = ResultConverter.ConvertResultToEnum(result);
            Tracer.TraceInformation($"MigrationFailed error: {resultCode} 0x{result:X}");
            return resultCode;
        }
    }
}
