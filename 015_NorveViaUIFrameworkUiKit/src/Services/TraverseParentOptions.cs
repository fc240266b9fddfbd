using System;

namespace NorveVia.UI.Framework.UiKit.Services
{
    /// <summary>
    /// Which parents a walk up the tree follows, and whether it starts with the element itself.
    /// </summary>
    [Flags]
    public enum TraverseParentOptions
    {
        None = 0,
        VisitDependencyObject = 1,
        LogicalTraverse = 2,
        VisualTraverse = 4,
        VisitVisualTreeParent = VisualTraverse,
    }
}
