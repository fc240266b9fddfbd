using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Platform.UI.Ksn.ViewModel
{
  /// <summary>
  /// The static details of one file as the file advisor read them; None when they could not be
  /// read, and then the path is null.
  /// </summary>
  public sealed class FileAdvisorFileInfoViewModel : BaseViewModel
  {
    public FileAdvisorFileInfoViewModel(Option<FileInfo> fileInfoOption)
    {
      Guard.ArgumentIsNotNull(fileInfoOption, nameof(fileInfoOption));
      _fileInfo = fileInfoOption;
    }

    public string FilePath => _fileInfo.HasValue ? _fileInfo.Value.Path : null;

    private readonly Option<FileInfo> _fileInfo;
  }
}
