/*
 * Backs a page that shows one agreement with a checkbox. IsAccepted holds the tick state and can
 * be set from outside. The read command asks the controller to show the agreement text. The
 * continue command records acceptance through the controller only when IsAccepted is true, and it
 * always advances the wizard afterwards.
 */
namespace NorveVia.Kis.UI.Agreements.Tfu.Window.ViewModel
{
    using NorveVia.Kis.UI.Agreements.Tfu.Services;
    using NorveVia.UI.Core.Agreements;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using System.Windows.Input;

    /// <summary>
    /// Вью-модель страницы с необходимостью принятия одного пользовательского соглашения с чекбоксом.
    /// </summary>
    public sealed class AgreementForAcceptCheckBoxPageViewModel : PageViewModel
    {
        public AgreementForAcceptCheckBoxPageViewModel(ITfuController controller, AgreementType agreementType)
            : base(controller)
        {
            Tracer.TraceInformation($"AgreementType: {agreementType}");

            AgreementType = agreementType;

            ShowAgreementToReadCommand = new DelegateCommand(
                () => Controller.ShowAgreementForRead(agreementType));
            ContinueCommand = new DelegateCommand(() =>
            {
                // An unticked box skips AcceptAgreement entirely, so Continue still runs but no
                // acceptance is recorded.
                if (IsAccepted)
                {
                    Tracer.TraceInformation($"Accept agreement {AgreementType}");
                    controller.AcceptAgreement(agreementType);
                }

                Tracer.TraceInformation("Continue");
                controller.Continue();
            });
        }

        public bool IsAccepted { get; set; }

        public AgreementType AgreementType { get; }
        
        public ICommand ShowAgreementToReadCommand { get; }

        public ICommand ContinueCommand { get; }
    }
}
