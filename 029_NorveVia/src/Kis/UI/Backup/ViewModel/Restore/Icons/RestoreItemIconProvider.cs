/*
 * Plugs the icon retriever into the generic async field loader, mapping icon controllers to image
 * sources. A null retriever is rejected.
 */
using NorveVia.UI.Common.Threading.AsyncField;
using NorveVia.UI.Framework.Guards;
using System.Windows.Media;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.Icons
{
    public sealed class RestoreItemIconProvider : AsyncFieldLoader<IIconController, ImageSource>
    {
        public RestoreItemIconProvider(RestoreItemIconRetriever retriever)
            : base(Guard.EnsureArgumentIsNotNull(retriever, nameof(retriever)))
        {
        }
    }
}
