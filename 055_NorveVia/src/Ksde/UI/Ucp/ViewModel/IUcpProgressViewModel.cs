/*
 * Read-only progress view: current stage, a cancel command with its CanCancel flag, and the single
 * sign-on provider id.
 */
using NorveVia.Ksde.UI.Ucp.Enum;
using NorveVia.UI.Core.Services.SingleSignOn;
using System.Windows.Input;

namespace NorveVia.Ksde.UI.Ucp.ViewModel
{
    internal interface IUcpProgressViewModel
    {
        UcpProgressState State { get; }
        ICommand CancelCommand { get; }
        bool CanCancel { get; }
        IdentityProviderId CurrentSsoIdentityProviderId { get; }
    }
}
