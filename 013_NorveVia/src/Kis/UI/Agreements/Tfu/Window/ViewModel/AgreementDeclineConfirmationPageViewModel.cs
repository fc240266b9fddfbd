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
