/*
 * Returned by session and accessor calls so a caller can cancel them.
 */
namespace NorveVia.UI.Core.Shared.Ucp
{
    public interface ICancellable
    {
        void Cancel();
    }
}
