using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Exceptions
{
    /// <summary>
    /// A failure of the localization engine: a missing localizer, scope, resource or key.
    /// </summary>
    public class LocException : Exception
    {
        public LocException(string message) : base(message) { }

        public LocException(string message, Exception innerException) : base(message, innerException) { }
    }
}
