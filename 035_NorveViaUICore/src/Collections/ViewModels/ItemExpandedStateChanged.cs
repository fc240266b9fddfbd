/*
 * Signature for an expansion change: the item's index, its new state and the source.
 */
namespace NorveVia.UI.Core.Collections.ViewModels;

public delegate void ItemExpandedStateChanged(int index, bool isExpanded, IVirtualSource items);
