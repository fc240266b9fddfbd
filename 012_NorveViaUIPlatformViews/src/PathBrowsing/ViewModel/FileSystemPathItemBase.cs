// The restore tool's FileSystemPathItemBase (044 PathBrowsing/ViewModel), in the namespace that this assembly's path
// browser (FileSystemPathItemProvider) and the products' view launchers use.
using NorveVia.UI.Platform.Services.Interactivity;

namespace NorveVia.UI.Platform.Views.PathBrowsing.ViewModel
{
    /// <summary>
    /// Contract for entries in the location tree, so special places like This PC, Libraries and the
    /// network can be told apart.
    /// </summary>
    public abstract class FileSystemPathItemBase : PathItemGeneric<FileSystemPathItemBase>
    {
        public abstract FileSystemPathObjectType SystemObjectType { get; set; }
        public abstract bool AreChildrenLoaded { get; set; }
        public abstract bool IsThisPc();
        public abstract bool IsLibraries();
        public abstract bool IsNetworkItem();
        public abstract bool IsMyNetwork();
        public abstract bool HasSamePath(string path);
        public abstract bool HasSameName(string name);
        public abstract void Rebind(BrowseContext context);
        /// <summary>
        /// Returns true only when the children were already loaded when this was called.
        /// </summary>
        public abstract bool Expand();
    }
}
