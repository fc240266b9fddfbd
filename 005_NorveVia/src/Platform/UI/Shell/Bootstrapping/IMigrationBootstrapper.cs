using NorveVia.Kis.UI;

namespace NorveVia.Platform.UI.Shell.Bootstrapping
{
    /// <summary>
    /// Receives the startup parameters of a migration start, which shows only the migration window.
    /// </summary>
    public interface IMigrationBootstrapper
    {
        void Run(MigrationShellStartupParameters startupParameters);
    }
}
