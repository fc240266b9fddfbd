/*
 * Presents one restore entry as a tree item by forwarding its name, size, versions, ids, path and
 * extension from its RestoreFileInfo. The extension serves as both the type and the icon key, and
 * the icon kind is fixed to File. The readable type name comes from DisplayTypeProvider.
 * OnDisplayTypeRetrieved raises a change for TypeName so the view reads it again once it has been
 * looked up.
 */
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.Pure.RestoreTool.ViewModel.DisplayTypes;
using NorveVia.Pure.RestoreTool.ViewModel.Icons;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.ViewModel.FilesTree;

public class FileItemViewModel : TreeItemViewModel, IDisplayTypeController
{
    private readonly RestoreFileInfo _restoreFileInfo;

    public FileItemViewModel(RestoreFileInfo file, TreeItemViewModel parent, RestoreFilesTreeViewModel filesTree)
        : base(parent, filesTree)
    {
        _restoreFileInfo = file.EnsureArgumentIsNotNull(nameof(file));
    }

    public override string Name => _restoreFileInfo.Name;

    public override ulong Size => _restoreFileInfo.Size;

    public override uint Versions => _restoreFileInfo.Versions;

    public override long NodeId => _restoreFileInfo.NodeId;

    public override long ParentId => _restoreFileInfo.ParentId;

    internal override string FullPath => _restoreFileInfo.FullName;

    public override string TypeName => DisplayTypeProvider.GetValue(this);

    public override string Type => _restoreFileInfo.Extension;

    public override TreeItemType ItemType => TreeItemType.File;

    public override string IconKey => Type;

    public override IconType IconType
    {
        get => IconType.File;
        // A file's icon kind cannot be changed, so setting it throws; FolderItemViewModel replaces
        // this with a settable property.
        set => throw new NotSupportedException("Cannot alter IconType for " + GetType().Name);
    }

    public void OnDisplayTypeRetrieved() => RaisePropertyChanged(nameof(TypeName));

    protected override bool? IsSelfChecked
    {
        get => _restoreFileInfo.IsChecked;
        set
        {
            // A null (indeterminate) value is ignored because the stored flag is a plain bool, so
            // the entry keeps its previous state.
            if (value.HasValue)
            {
                _restoreFileInfo.IsChecked = value.Value;
            }
        }
    }

    protected override bool CountIsDeleted()
    {
        return _restoreFileInfo.IsDeleted;
    }
}
