/*
 * Backs a page for one agreement that offers only confirmation. OkCommand advances the wizard
 * through the controller without calling AcceptAgreement. The CanBack override answers with the
 * controller's own CanBack.
 */
namespace NorveVia.Kis.UI.Agreements.Tfu.Window.ViewModel
{
    using NorveVia.Kis.UI.Agreements.Tfu.Services;
    using NorveVia.UI.Core.Agreements;
    using NorveVia.UI.Framework.Mvvm;
    using System.Windows.Input;

    /// <summary>
    /// Вью-модель страницы с необходимостью принятия одного пользовательского соглашения, но без возможности отказаться.
    /// </summary>
    public sealed class AgreementForAcceptOnlyPageViewModel : AgreementPageViewModel
    {
        public AgreementForAcceptOnlyPageViewModel(
            ITfuController controller,
            AgreementsManager agreementsManager,
            AgreementType type)
            : base(
                controller,
                agreementsManager,
                type)
        {
            OkCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Continue");
                controller.Continue();
            });
        }

        public ICommand OkCommand { get; }

        /// <summary>
        /// Back is allowed exactly when the controller reports it can go back, replacing the base
        /// class rule.
        /// </summary>
        protected override bool CanBack()
        {
            return Controller.CanBack();
        }
    }
}
