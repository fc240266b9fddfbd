/*
 * Contract for starting the shell from a ShellStartupParameters instance.
 */
using NorveVia.Kis.UI;

namespace NorveVia.Platform.UI.Shell.Bootstrapping
{
    public interface IBootstrapper
    {
        void Run(ShellStartupParameters shellStartupParameters);
    }
}
