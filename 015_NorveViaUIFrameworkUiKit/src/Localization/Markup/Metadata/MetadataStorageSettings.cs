using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Markup.Metadata
{
    /// <summary>
    /// How the markup keeps what it knows of the elements it localized.
    /// </summary>
    public sealed class MetadataStorageSettings
    {
        /// <summary>
        /// Forget the entries of collected elements in the background rather than at once.
        /// </summary>
        public bool CleanupDefered { get; set; }
    }
}
