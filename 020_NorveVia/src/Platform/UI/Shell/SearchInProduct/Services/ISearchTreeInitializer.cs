/*
 * An Initialize call, plus an IsInitialized flag that callers can check first.
 */
namespace NorveVia.Platform.UI.Shell.SearchInProduct.Services
{
    public interface ISearchTreeInitializer
    {
        bool IsInitialized { get; }

        void Initialize();
    }
}
