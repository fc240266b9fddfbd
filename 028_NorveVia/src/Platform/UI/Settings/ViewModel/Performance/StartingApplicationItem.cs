/*
 * A bindable row for an application that starts automatically, holding an enabled flag, icon,
 * product name and file path.
 */
using System.Windows.Media;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Platform.UI.Settings.ViewModel.Performance;

public class StartingApplicationItem : BaseViewModel
{
    public StartingApplicationItem()
    {
        ProductName = string.Empty;
        FilePath = string.Empty;
        // Enabled must be set explicitly because the field defaults to false. This raises one
        // change notification during construction.
        Enabled = true;
    }

    public bool Enabled
    {
        get => _enabled;
        set
        {
            // Only Enabled skips notification when the value is unchanged; the other setters
            // always notify.
            if (_enabled == value) return;
            _enabled = value;
            RaisePropertyChanged(nameof(Enabled));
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

    public string ProductName
    {
        get => _productName;
        set
        {
            _productName = value;
            RaisePropertyChanged(nameof(ProductName));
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
    /// A null source yields a blank item. Otherwise the path, icon and product name are copied, and
    /// Enabled stays true from the constructor whatever the source holds.
    /// </summary>
    public static StartingApplicationItem Clone(StartingApplicationItem item) => item is null
        ? new()
        : new()
        {
            FilePath = item.FilePath,
            FileIcon = item.FileIcon,
            ProductName = item.ProductName,
        };

    private string _productName;
    private string _filePath;
    private ImageSource _fileIcon;
    private bool _enabled;
}
