namespace NorveVia.Pure.RestoreTool.Common.Collections
{
    /// <summary>
    /// Context which passes into converting facrory.
    /// </summary>
    public sealed class TreeToEnumerableConversionContext<TTreeNode, TTreeItem>
    {
        // Parent item of created via TItemFactory item.
        public TTreeItem Parent;
        // Source node from which item was created.
        public TTreeNode Node;
        // How many children node item has.
        public int ChildrenCount;

        // Current item level.
        public int Level;
    }
}
