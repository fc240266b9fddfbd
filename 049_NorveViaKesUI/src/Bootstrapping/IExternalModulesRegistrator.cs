/*
 * Contract for registering a named module from a folder, reporting success.
 */
namespace NorveVia.Kes.UI.Bootstrapping
{
    public interface IExternalModulesRegistrator
    {
        bool RegisterModule(string moduleFolder, string moduleName);
    }
}
