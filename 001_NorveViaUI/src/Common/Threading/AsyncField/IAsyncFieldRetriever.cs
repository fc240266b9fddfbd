/*
 * Steps for getting a controller's value: cached lookup, coercion, retrieval and notifying the
 * controller.
 */
namespace NorveVia.UI.Common.Threading.AsyncField
{
    public interface IAsyncFieldRetriever<TController, TValue>
    {
        bool TryGetCachedValue(TController asyncFieldController, out TValue value);
        void CoerceItem(TController item);
        TValue RetrieveValue(TController item);
        void NotifyController(TController item);
    }
}
