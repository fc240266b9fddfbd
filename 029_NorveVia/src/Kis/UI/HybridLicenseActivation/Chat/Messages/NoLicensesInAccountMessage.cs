/*
 * Presents the chat step shown when the signed-in account holds no licenses. It exposes the
 * account email and three commands, each of which logs the call and then forwards it to the
 * handler. It also tags statistics identifiers with whether a free trial is offered.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using System.Windows.Input;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    [UiEventStatistics]
    public sealed class NoLicensesInAccountMessage : LicenseActivationMessageItem<IHybridActivationNoLicensesInAccountHandler>,
        ICommandTechnicalIdModifier, IViewModelTechnicalIdModifier
    {
        private readonly string _userEmail;

        public NoLicensesInAccountMessage(
            IHybridActivationNoLicensesInAccountHandler handler,
            IWizardViewModel wizardViewModel) : base(handler, wizardViewModel)
        {
            // Passing the readonly field by ref lets the handler fill it in, which is only allowed
            // inside the constructor, so the email stays fixed for the life of the message.
            Handler.GetEmail(ref _userEmail);
            Tracer.TraceMethodInfo($"Account {_userEmail}");

            SwitchUserCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation($"{nameof(Handler)}.{nameof(Handler.SwitchUser)}()");
                Handler.SwitchUser();
            });

            TryForFreeCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation($"{nameof(Handler)}.{nameof(Handler.TryForFree)}()");
                Handler.TryForFree();
            });

            EnterActivationCodeCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation($"{nameof(Handler)}.{nameof(Handler.EnterActivationCode)}()");
                Handler.EnterActivationCode();
            });
        }

        public string AccountEmail => _userEmail;

        /// <summary>
        /// Asks the handler on every read rather than caching the answer, so bindings and
        /// statistics both see the handler's current value.
        /// </summary>
        public bool CanTryForFree => Handler.CanTryForFree();
        public ICommand SwitchUserCommand { get; }
        public ICommand TryForFreeCommand { get; }
        public ICommand EnterActivationCodeCommand { get; }

        /// <summary>
        /// Both modifiers append the same CanTryForFree flag, so command events and the view
        /// model's own identifier record which variant of the step was shown.
        /// </summary>
        public void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            builder.AppendFlag(nameof(CanTryForFree), CanTryForFree);
        }

        public void ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
        {
            builder.AppendFlag(nameof(CanTryForFree), CanTryForFree);
        }
    }
}
