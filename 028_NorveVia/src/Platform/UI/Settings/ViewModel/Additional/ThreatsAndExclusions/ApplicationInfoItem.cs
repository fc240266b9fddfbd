/*
 * A bindable view-model row describing one application by numeric ID, icon, name, vendor and file
 * path. Every setter stores the value and raises a property-change notification, even when the
 * value is unchanged. The constructor starts the text fields as empty strings rather than null.
 */
using System.Windows.Media;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;

public class ApplicationInfoItem : BaseViewModel
{
    public ApplicationInfoItem()
    {
        ApplicationID = 0;
        FileIcon = null;
        Name = string.Empty;
        Vendor = string.Empty;
        FilePath = string.Empty;
    }

    public ulong ApplicationID
    {
        get => _applicationId;
        set
        {
            _applicationId = value;
            RaisePropertyChanged(nameof(ApplicationID));
        }
    }

    public ImageSource FileIcon
    {
        get => _fileIcon;
        set
        {
            _fileIcon = value;
            RaisePropertyChanged(nameof(FileIcon));
        }
    }

    public string Name
    {
        get => _name;
        set
        {
            _name = value;
            RaisePropertyChanged(nameof(Name));
        }
    }

    public string Vendor
    {
        get => _vendor;
        set
        {
            _vendor = value;
            RaisePropertyChanged(nameof(Vendor));
        }
    }

    public string FilePath
    {
        get => _filePath;
        set
        {
            _filePath = value;
            RaisePropertyChanged(nameof(FilePath));
        }
    }

    /// <summary>
    /// Copies the ID, path, name and vendor into a new item built with object-initializer setters.
    /// FileIcon is not copied, so the clone keeps the null icon its constructor set.
    /// </summary>
    public static ApplicationInfoItem Clone(ApplicationInfoItem item) =>
        new()
        {
            ApplicationID = item.ApplicationID,
            FilePath = item.FilePath,
            Name = item.Name,
            Vendor = item.Vendor,
        };

    private ulong _applicationId;
    private ImageSource _fileIcon;
    private string _name;
    private string _vendor;
    private string _filePath;
}
