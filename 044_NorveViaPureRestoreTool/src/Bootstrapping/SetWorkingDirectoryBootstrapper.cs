/*
 * Makes the folder of the assembly containing RestoreToolBootstrapper the process's current
 * directory, so later relative paths resolve against it.
 */
using System.IO;
using System.Reflection;
using Prism;

namespace NorveVia.Pure.RestoreTool.Bootstrapping
{
    public sealed class SetWorkingDirectoryBootstrapper : IBootstrapper
    {
        public void Run()
        {
            string executableDirectory = Path.GetDirectoryName(typeof(RestoreToolBootstrapper).Assembly.Location);
            Directory.SetCurrentDirectory(executableDirectory);
        }
    }
}
