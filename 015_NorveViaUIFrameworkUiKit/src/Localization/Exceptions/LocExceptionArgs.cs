using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Exceptions
{
    /// <summary>
    /// Handed to the handlers of <see cref="LocExceptionPolicySettings"/>; a handler that sets
    /// <see cref="Handled"/> keeps the exception from being rethrown.
    /// </summary>
    public sealed class LocExceptionArgs
    {
        public LocExceptionArgs(Exception exception, string description)
        {
            Exception = exception;
            Description = description;
        }

        public Exception Exception { get; }

        public string Description { get; }

        public bool Handled { get; set; }
    }
}
