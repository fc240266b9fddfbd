namespace NorveVia.Kis.UI.Agreements.Tfu.Window.ViewModel;

using NorveVia.Kis.UI.Agreements.Tfu.Services;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;

/// <summary>
/// Вью-модель страницы отказа от TFU.
/// </summary>
public sealed class AgreementDeclineConfirmationPageViewModel : PageViewModel
{
    /// <summary>
    /// Accepting after all records the agreement, confirming the decline moves on without it,
    /// back returns to the agreement page.
    /// </summary>
    public AgreementDeclineConfirmationPageViewModel(ITfuController controller, AgreementType agreementType)
        : base(controller)
    {
        AcceptCommand = new DelegateCommand(() =>
        {
            Tracer.TraceInformation($"Accept agreement {agreementType}");
            controller.AcceptAgreement(agreementType);
            controller.Continue();
        });
        DeclineCommand = new DelegateCommand(() =>
        {
            Tracer.TraceInformation($"Decline agreement {agreementType} confirmed");
            controller.Continue();
        });
        BackCommand = new DelegateCommand(controller.Back, controller.CanBack);
    }

    /// <summary>
    /// Get-only, so the view can read this flag but can never write it back.
    /// </summary>
    public bool ShouldLogoutOnDecline { get; }

    /// <summary>
    /// These let the user return to accepting, confirm the decline, or go back one page.
    /// </summary>
    public ICommand AcceptCommand { get; }

    public ICommand DeclineCommand { get; }
    
    public ICommand BackCommand { get; }
}
