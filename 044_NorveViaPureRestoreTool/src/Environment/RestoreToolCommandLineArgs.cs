/*
 * Reads the backup storage path from the process command line on each access. It takes the path
 * only when exactly one argument follows the executable name, which is element zero.
 */
using System;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.Environment
{
    public sealed class RestoreToolCommandLineArgs
    {
        public Option<string> BackupStoragePath
        {
            get
            {
                var args = System.Environment.GetCommandLineArgs();
                return args.Length == 2 ? Option.Some(args[1]) : Option.None<string>();
            }
        }
    }
}
