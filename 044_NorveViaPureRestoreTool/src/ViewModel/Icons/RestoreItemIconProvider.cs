/*
 * Wires the icon retriever into the asynchronous field loader that supplies ImageSource icons for
 * icon controllers. It adds no members of its own.
 */
using System.Windows.Media;
using NorveVia.Pure.RestoreTool.Common.Threading.AsyncField;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.ViewModel.Icons;

public sealed class RestoreItemIconProvider(RestoreItemIconRetriever retriever)
    : AsyncFieldLoader<IIconController, ImageSource>(
        retriever.EnsureArgumentIsNotNull(nameof(retriever)))
{
}
