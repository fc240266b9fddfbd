/*
 * Declares operations on a controller item: a Try-style cache lookup, coercion, value retrieval
 * and controller notification.
 */
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.Pure.RestoreTool.Common.Threading.AsyncField
{
  public interface IAsyncFieldRetriever<TController, TValue>
  {
    bool TryGetCachedValue(TController asyncFieldController, out TValue value);
    void CoerceItem(TController item);
    TValue RetrieveValue(TController item);
    void NotifyController(TController item);
  }
}
