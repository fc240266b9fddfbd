/*
 * Registers and unregisters services under an interface type, given either as the type argument T
 * or as a System.Type.
 */
namespace NorveVia.UI.Framework.Eka.NativeServices
{
    public interface IServiceRegistry
    {
        void RegisterService<T>(IUnknownInterface service) where T : IUnknownInterface;
        void UnregisterService<T>(IUnknownInterface service) where T : IUnknownInterface;
        void RegisterService(IUnknownInterface service, System.Type serviceInterface);
    }
}
