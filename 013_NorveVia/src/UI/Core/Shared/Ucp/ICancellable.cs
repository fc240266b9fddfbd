/*
 * Handle that the UCP session methods return so a call can be cancelled.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

public interface ICancellable
{
    void Cancel();
}
