/*
 * Backs a page for one agreement with accept and decline choices. Both commands advance the wizard
 * through the controller. Only accept first calls AcceptAgreement, so declining here moves on
 * without recording the agreement.
 */
namespace NorveVia.Kis.UI.Agreements.Tfu.Window.ViewModel
{
    using NorveVia.Kis.UI.Agreements.Tfu.Services;
    using NorveVia.UI.Core.Agreements;
    using NorveVia.UI.Framework.Mvvm;
    using System.Windows.Input;

    /// <summary>
    /// Вью-модель страницы с необходимостью принятия одного пользовательского соглашения.
    /// </summary>
    public sealed class AgreementForAcceptPageViewModel : AgreementPageViewModel
    {
        public AgreementForAcceptPageViewModel(
            ITfuController controller,
            AgreementsManager agreementsManager,
            AgreementType type)
            : base(controller, agreementsManager, type)
        {
            AcceptCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation($"Accept agreement {AgreementType}");
                controller.AcceptAgreement(AgreementType);

                Tracer.TraceInformation("Continue");
                controller.Continue();
            });

            // Decline calls only Continue, so what follows a decline is decided entirely by the
            // controller.
            DeclineCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation($"Decline agreement {AgreementType} and continue");

                controller.Continue();
            });
        }

        public ICommand AcceptCommand { get; }

        public ICommand DeclineCommand { get; }

        public bool IsAccountBased { get; }

        /// <summary>
        /// Back is enabled exactly when the controller reports it can go back.
        /// </summary>
        protected override bool CanBack()
        {
            return Controller.CanBack();
        }
    }
}
