/*
 * Attribute holding a localization file name, checked by the guard before it is stored.
 */
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Reports.Model.Common
{
    public class LocFileAttribute : Attribute
    {
        public LocFileAttribute(string locFile)
        {
            Guard.ArgumentIsNotNull(locFile, null, nameof(locFile));
            LocFile = locFile;
        }

        public string LocFile { get; }
    }
}
