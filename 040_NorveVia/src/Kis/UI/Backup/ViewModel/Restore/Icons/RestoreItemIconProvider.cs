/*
 * Binds the generic field loader to icon controllers and image sources, passing the required
 * retriever to the base loader.
 */
using NorveVia.UI.Common.Threading.AsyncField;
using NorveVia.UI.Framework.Guards;
using System.Windows.Media;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.Icons
{
    public sealed class RestoreItemIconProvider : AsyncFieldLoader<IIconController, ImageSource>
    {
        public RestoreItemIconProvider(RestoreItemIconRetriever retriever)
            : base(retriever.EnsureArgumentIsNotNull(nameof(retriever)))
        {
        }
    }
}
