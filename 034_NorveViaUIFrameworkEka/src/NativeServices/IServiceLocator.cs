namespace NorveVia.UI.Framework.Eka.NativeServices
{
    public interface IServiceLocator : IUnknownInterface
    {
        /// <summary>
        /// The overloads that take a key choose among several registrations of the same interface
        /// type.
        /// </summary>
        T GetInterface<T>() where T : IUnknownInterface;
        T GetInterface<T>(uint serviceKey) where T : IUnknownInterface;

        bool IsAvailable<T>() where T : IUnknownInterface;
        bool IsAvailable<T>(uint serviceKey) where T : IUnknownInterface;
    }
}
