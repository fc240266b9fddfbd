/*
 * Lets callers ask an object for another interface it exposes, typed T.
 */
namespace NorveVia.UI.Framework.Eka.NativeServices
{
    public interface IUnknownInterface
    {
        T QueryInterface<T>();
    }
}
