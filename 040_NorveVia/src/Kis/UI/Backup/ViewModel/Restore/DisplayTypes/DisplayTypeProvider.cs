/*
 * An AsyncFieldLoader over IDisplayTypeController and string, fed by a retriever that must be
 * non-null.
 */
using NorveVia.UI.Common.Threading.AsyncField;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.DisplayTypes;

public sealed class DisplayTypeProvider(DisplayTypeRetriever retriever)
    : AsyncFieldLoader<IDisplayTypeController, string>(retriever.EnsureArgumentIsNotNull());
