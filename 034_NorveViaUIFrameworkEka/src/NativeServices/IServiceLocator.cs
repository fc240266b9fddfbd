/*
 * Looks up native service interfaces by generic type or by System.Type, optionally narrowed by a
 * numeric key. IsAvailable lets a caller test for a service before asking for it.
 */
namespace NorveVia.UI.Framework.Eka.NativeServices
{
    public interface IServiceLocator : IUnknownInterface
    {
        T GetInterface<T>() where T : IUnknownInterface;
        T GetInterface<T>(uint serviceKey) where T : IUnknownInterface;

        bool IsAvailable<T>() where T : IUnknownInterface;
        bool IsAvailable<T>(uint serviceKey) where T : IUnknownInterface;

        object GetInterface(System.Type serviceInterface);
        object GetInterface(System.Type serviceInterface, uint serviceKey);
        bool IsAvailable(System.Type serviceInterface);
        bool IsAvailable(System.Type serviceInterface, uint serviceKey);
    }
}
