using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Exceptions
{
    /// <summary>
    /// Where the failures of markup, localizers and resources go. An unhandled failure is rethrown,
    /// except in release mode, where it is swallowed and the caller gets a fallback value.
    /// </summary>
    public sealed class LocExceptionPolicySettings
    {
        public static bool IsReleaseMode { get; set; }

        public Action<LocExceptionArgs> MarkupExceptionHandler { get; set; }

        public Action<LocExceptionArgs> LocalizerExceptionHandler { get; set; }

        public Action<LocExceptionArgs> ResourceExceptionHandler { get; set; }

        internal static void Process(Action<LocExceptionArgs> handler, Exception exception, string description)
        {
            var args = new LocExceptionArgs(exception, description);
            handler?.Invoke(args);
            if (!args.Handled && !IsReleaseMode)
            {
                throw exception is LocException ? exception : new LocException(description, exception);
            }
        }
    }
}
