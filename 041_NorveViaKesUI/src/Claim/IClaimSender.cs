using System.Threading.Tasks;
using NorveVia.Kis.UI.Claim;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Kes.UI.Claim;

/// <summary>
/// Sends a claim message by mail or to the support service.
/// </summary>
public interface IClaimSender
{
    Task<bool> SendClaimByMailAsync(Message message);

    ResultCode SendClaimToSc(Message message);
}
