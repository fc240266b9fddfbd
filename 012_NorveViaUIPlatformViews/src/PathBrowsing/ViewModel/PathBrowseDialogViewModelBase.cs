// The restore tool's PathBrowseDialogViewModelBase (044 PathBrowsing/ViewModel), in the namespace that this assembly's
// path browser and the products' view launchers use.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.UI.Core.Visuals.Controls.AutoCompleteTextBox;
using NorveVia.UI.Core.Tracing;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.FileSystem;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;

namespace NorveVia.UI.Platform.Views.PathBrowsing.ViewModel
{
   /// <summary>
   /// Base for path pickers over a tree of T items; validation runs after every change of path,
   /// name, extension or multi-selection and feeds ValidationStatus, which gates DialogResult.
   /// </summary>
   public abstract class PathBrowseDialogViewModelBase<T>
#pragma warning disable SA1202
      : BaseViewModel
#pragma warning restore SA1202
      where T : PathItemGeneric<T>
   {
      public SelectionMode SelectionMode { get; set; } = SelectionMode.Single;

      public ConfirmationRequest SaveExistingFileConfirmation { get; } = new ConfirmationRequest();

      /// <summary>
      /// With no arguments every path is accepted by both the validator and the filter.
      /// </summary>
      protected PathBrowseDialogViewModelBase()
         : this(s => PathValidationError.None, s => true)
      {
      }

      protected PathBrowseDialogViewModelBase(Func<string, PathValidationError> validator, Func<string, bool> pathFilter)
      {
         Guard.ArgumentIsNotNull(pathFilter);
         Guard.ArgumentIsNotNull(validator);

         PathFilter = pathFilter;
         _validator = validator;

         Paths = new ObservableCollection<T>();
         PathTree = new PathTreeModel<T>(Paths);

         _isFilenameInPath = false;
         _isPathDecisionMade = false;

         CheckValidationAndSetDialogResultCommand = new DelegateCommand(CheckValidationStatusAndSetDialogResult);
         SelectOrExpandCommand = new DelegateCommand<T>(SelectOrExpandItem);

         // Run once so ValidationStatus reflects the empty initial state before any input arrives.
         UpdateValidationStatus();
      }

      public ICommand CheckValidationAndSetDialogResultCommand { get; protected set; }

      public ICommand SelectOrExpandCommand { get; private set; }

      public PathTreeModel<T> PathTree { get; private set; }

      public string HelpTopic { get; protected set; }

      public bool IsHelpEnabled => !string.IsNullOrEmpty(HelpTopic) && HelpTopic != "Unknown";

      public ObservableCollection<T> Paths { get; }

      public T SelectedPathItem
      {
         get => _pathItem;
         set
         {
            // The selected item is stored first, then its FullPath is pushed into FullPath, which
            // also refills auto-completion.
            UpdateSelectedPath(value);

            SelectTreePath(_pathItem);
         }
      }

      public ObservableCollection<Object> SelectedPathItems
      {
         get => _selectedPathItems;
         set
         {
            Tracer.TraceMethodDebug($"old Count={_selectedPathItems?.Count} new Count={value?.Count}");

            if (value != null)
            {
               foreach (var item in value)
               {
                  Tracer.TraceMethodDebug($"    Item Type='{item?.GetType().Name}' Value='{item}'");
               }
            }

            _selectedPathItems = value;
            RaisePropertyChanged();

            UpdateValidationStatus();
         }
      }

      public string FullPath
      {
         get => _fullPath;
         set
         {
            // Once a path is confirmed, _isPathDecisionMade freezes FullPath so later tree or text
            // events cannot change the result.
            if (!string.Equals(_fullPath, value, StringComparison.Ordinal) && !_isPathDecisionMade)
            {
               _fullPath = value;
               RaisePropertyChanged();

               OnFullPathChanged();
            }
         }
      }

      public ObservableCollection<AutoCompletion> AutoCompleteItems
      {
         get => _autoCompleteItems;
         set => SetProperty(ref _autoCompleteItems, value);
      }

      public PathValidationError ValidationStatus
      {
         get => _validationStatus;
         private set
         {
            var oldStatus = _validationStatus;
            var oldValidationStatus = IsValidationFailed;
            if (SetProperty(ref _validationStatus, value))
            {
               Tracer.TraceMethodDebug($"path validation status changed from {oldStatus} to {value}");

               if (oldValidationStatus != IsValidationFailed)
               {
                  Tracer.TraceMethodDebug($"path validation status changed from {oldStatus} to {value} (IsValidationFailed: old={oldValidationStatus} new={IsValidationFailed}");
                  RaisePropertyChanged(nameof(IsValidationFailed));
               }
            }
         }
      }

      public bool IsValidationFailed => ValidationStatus != PathValidationError.None;

      public bool IsNameValidationFailed
      {
         get => _isNameValidationFailed;
         private set => SetProperty(ref _isNameValidationFailed, value);
      }

      public bool IsExtensionValidationFailed
      {
         get => _isExtensionValidationFailed;
         private set => SetProperty(ref _isExtensionValidationFailed, value);
      }

      public bool IsIncludeSubfolders
      {
         get => _isIncludeSubfolders;
         set => SetProperty(ref _isIncludeSubfolders, value);
      }

      public bool ShowIncludeSubfolders
      {
         get => _showIncludeSubfolders;
         set => SetProperty(ref _showIncludeSubfolders, value);
      }

      public bool? DialogResult
      {
         get => _dialogResult;
         private set => SetProperty(ref _dialogResult, value);
      }

      public bool AllowPickSpecialFolders { get; protected set; }

      public string Title { get; protected set; }

      public string Header { get; protected set; }

      public object AdditionalContent { get; protected set; }

      public bool CanCreate { get; protected set; }

      public bool CanEditName
      {
         // When the typed path already ends in a file name, that name wins and the separate name
         // and extension fields become read-only.
         get => _canEditName && !_isFilenameInPath;
         protected set => SetProperty(ref _canEditName, value);
      }

      public bool CanEditExtension
      {
         get => _canEditExtension && !_isFilenameInPath;
         protected set => SetProperty(ref _canEditExtension, value);
      }

      public bool IsFilenameInPath
      {
         get => _isFilenameInPath;
         protected set
         {
            if (SetProperty(ref _isFilenameInPath, value))
               RaisePropertyChanged(nameof(CanEditName), nameof(CanEditExtension));
         }
      }

      public string NewFileOrFolderName
      {
         get => _newFileOrFolderName;
         set
         {
            if (!string.Equals(_newFileOrFolderName, value, StringComparison.Ordinal))
            {
               _newFileOrFolderName = value;
               RaisePropertyChanged();

               // Only updates the backing flag; CanConfirm still reads true whenever CanCreate is
               // false.
               CanConfirm = NewFileOrFolderName.IsNotNullOrWhiteSpace();

               UpdateValidationStatus();
            }
         }
      }

      public string NewFileExtension
      {
         get => _newFileExtension;
         set
         {
            if (!string.Equals(_newFileExtension, value, StringComparison.Ordinal))
            {
               _newFileExtension = value;
               RaisePropertyChanged();

               UpdateValidationStatus();
            }
         }
      }

      public bool CanConfirm
      {
         // Without CanCreate there is nothing to name, so confirming is always allowed.
         get => _canConfirm || !CanCreate;
         protected set => SetProperty(ref _canConfirm, value, nameof(CanConfirm));
      }

      /// <summary>
      /// Without CanCreate, or with the file name already in the path, FullPath is the result.
      /// Otherwise a missing dot is added: folder "C:\d", name " a ", extension "txt" gives
      /// "C:\d\a.txt".
      /// </summary>
      public string GetSelectedPath()
      {
         if (!CanCreate || IsFilenameInPath)
            return FullPath;

         var dir = FullPath ?? string.Empty;
         var del = NewFileExtension.StartsWith(".")
                      ? NewFileExtension
                      : "." + NewFileExtension;

         var fileName = NewFileOrFolderName.Trim() + del;

         return Path.Combine(dir, fileName);
      }

      protected Func<String, bool> PathFilter { get; }

      protected abstract void FillAutoComplete(string fullPath);

      protected virtual void OnFullPathChanged()
      {
         Tracer.TraceMethodStart();

         UpdateNameAndExtensionFromPath();
         UpdateValidationStatus();

         Tracer.TraceMethodFinish();
      }

      protected void UpdateSelectedPath(T item)
      {
         if (item != null && item.Equals(_pathItem))
            return;

         _pathItem = item;
         RaisePropertyChanged(nameof(SelectedPathItem));
      }

      private void CheckValidationStatusAndSetDialogResult()
      {
         using var tracer = Tracer.GetDisposableMemberTracer();
         UpdateValidationStatus();

         tracer.TraceInformation($"{nameof(ValidationStatus)}={ValidationStatus}");

         // Validation is rerun first so a stale status cannot confirm; any error leaves the dialog
         // open with no message here.
         if (ValidationStatus == PathValidationError.None)
         {
            // An existing target needs the user's consent; Confirm runs only from the confirm
            // callback, and cancel just logs.
            if (CanCreate && File.Exists(GetSelectedPath()))
            {
               tracer.TraceDebug("save existing file confirmation");

               void ConfirmHandler()
               {
                  Confirm();
                  tracer.TraceDebug("save existing file confirmed");
               }

               void CancelHandler() => tracer.TraceDebug("save existing file canceled");

               SaveExistingFileConfirmation.Raise(ConfirmHandler, CancelHandler);
            }
            else
               Confirm();
         }
      }

      private void Confirm()
      {
         // Set before DialogResult so the path cannot change while the dialog closes.
         _isPathDecisionMade = true;
         DialogResult = true;
      }

      private void SelectTreePath(T path)
      {
         FullPath = ((T)path)?.FullPath;
         FillAutoComplete(FullPath);
      }

      private void UpdateValidationStatus()
      {
         Tracer.TraceMethodStart();

         // The file system checks inside this block run with WOW64 redirection off.
         using (new DisableWow64FsRedirection(true))
         {
            Tracer.TraceMethodInfo($"{nameof(SelectionMode)}={SelectionMode}");

            // Name and extension checks apply only when a new item is created; otherwise both
            // flags are cleared so stale errors do not linger.
            if (CanCreate)
            {
               IsNameValidationFailed = IsFileNameNotCorrect();
               IsExtensionValidationFailed = IsFileExtensionNotCorrect();
            }
            else
            {
               IsExtensionValidationFailed = IsNameValidationFailed = false;
            }

            // Order is fixed: name error, then extension error, then path validation; the first
            // failure found is the status.
            if (IsNameValidationFailed)
            {
               ValidationStatus = PathValidationError.IncorrectFormat;
               Tracer.TraceMethodInfo($"File name validation failed. Name [{_newFileOrFolderName}], is valid: [{!IsNameValidationFailed}].");
            }
            else if (IsExtensionValidationFailed)
            {
               ValidationStatus = PathValidationError.IncorrectExtension;
               Tracer.TraceMethodInfo($"Extension [{_newFileExtension}], is valid [{!IsExtensionValidationFailed}]");
            }
            else if (SelectionMode == SelectionMode.Single)
            {
               string path = FullPath;

               ValidateAndSetResult(path);
               Tracer.TraceMethodInfo($"Name=[{Path.GetFileName(path)}] result={ValidationStatus} FullPath='{path}'");
            }
            else
            {
               // multi select
               ValidationStatus = PathValidationError.None;
               // Null selection counts as empty. Each item is checked in turn and the first error
               // stops the loop, so ValidationStatus holds that error or None.
               var items = SelectedPathItems?
                  .Cast<PathItemGeneric<T>>()
                  .ToArray() ?? new PathItemGeneric<T>[] { };

               if (items.IsEmpty())
                  ValidationStatus = PathValidationError.Empty;
               else
               {
                  Tracer.TraceMethodInfo($"process {nameof(SelectedPathItems)} Count={items.Length}");
                  foreach (var item in items)
                  {
                     ValidateAndSetResult(item.FullPath);
                     Tracer.TraceMethodInfo($"    Name='{item.Name}' result={ValidationStatus} Type={item.GetType().Name} FullPath='{item.FullPath}'");
                     if (ValidationStatus != PathValidationError.None)
                     {
                        break;
                     }
                  }
               }
            }

            Tracer.TraceMethodFinish();
         }
      }

      /// <summary>
      /// Items with children toggle open or closed; a leaf is selected and immediately tries to
      /// confirm the dialog.
      /// </summary>
      private void SelectOrExpandItem(T item)
      {
         if (item.HasChildren)
            item.IsExpanded = !item.IsExpanded;
         else
         {
            SelectedPathItem = item;
            CheckValidationStatusAndSetDialogResult();
         }
      }

      /// <summary>
      /// Only when creating and the path has an extension: the name and extension fields are filled
      /// from it if editable, and the path is then marked as holding the file name.
      /// </summary>
      private void UpdateNameAndExtensionFromPath()
      {
         if (!CanCreate || !Path.HasExtension(_fullPath))
         {
            IsFilenameInPath = false;
         }
         else
         {
            var name = Path.GetFileNameWithoutExtension(_fullPath);
            var extension = Path.GetExtension(_fullPath);

            if (_canEditName)
               NewFileOrFolderName = name;

            if (_canEditExtension)
               NewFileExtension = extension;

            IsFilenameInPath = true;
         }
      }

      private void ValidateAndSetResult(string path)
      {
         var result = _validator(path);

         // A null path is accepted only for a selected special folder, and only when picking
         // special folders is allowed.
         if (path is null && SelectedPathItem is FileSystemPathItem fileItem && fileItem.SystemObjectType is not (FileSystemPathObjectType.Unknown or FileSystemPathObjectType.File or FileSystemPathObjectType.Folder) && AllowPickSpecialFolders)
            result = PathValidationError.None;

         // A new file that does not exist yet is judged by its parent folder instead.
         if (CanCreate && result == PathValidationError.DoesNotExist && IsFilenameInPath)
            result = _validator(Path.GetDirectoryName(path));

         if (result == PathValidationError.None)
         {
            // When the path carries a file name, it must match the name and extension fields
            // exactly, compared case-sensitively.
            if (CanCreate && Path.HasExtension(path))
            {
               if (Path.GetFileNameWithoutExtension(path) != NewFileOrFolderName)
                  result = PathValidationError.IncorrectFormat;
               else if (Path.GetExtension(path) != NewFileExtension)
                  result = PathValidationError.IncorrectExtension;
            }
            else if (path != null && !PathFilter(path))
               result = PathValidationError.IncorrectExtension;
         }

         ValidationStatus = result;
      }

      private bool IsFileNameNotCorrect()
      {
         // Device names refused as a whole name or before a dot, e.g. "COM1" or "nul.txt", in any
         // case.
         var disabledNames = new[]
         {
            "con", "prn", "aux", "nul",
            "com0", "com1", "com2", "com3", "com4", "com5", "com6", "com7", "com8", "com9",
            "lpt0", "lpt1", "lpt2", "lpt3", "lpt4", "lpt5", "lpt6", "lpt7", "lpt8", "lpt9",
            "clock$", // case-insensitive
         };

         return string.IsNullOrWhiteSpace(_newFileOrFolderName) ||
                _newFileOrFolderName.Length + (_newFileExtension?.Length ?? 0) >= MaxFileName ||
                _newFileOrFolderName.Any(c => Path.GetInvalidFileNameChars().Contains(c)) ||
                disabledNames.Contains(_newFileOrFolderName, StringComparer.OrdinalIgnoreCase) ||
                disabledNames.Any(name => _newFileOrFolderName.StartsWith($"{name}.", StringComparison.OrdinalIgnoreCase));
      }

      private bool IsFileExtensionNotCorrect()
      {
         // Empty or whitespace extensions always fail, so a created file must always have an
         // extension.
         return string.IsNullOrWhiteSpace(_newFileExtension) ||
                _newFileExtension.Any(c => Path.GetInvalidFileNameChars().Contains(c));
      }

      private string _newFileOrFolderName;
      private string _newFileExtension;
      private T _pathItem;
      private ObservableCollection<object> _selectedPathItems;
      private string _fullPath;
      private ObservableCollection<AutoCompletion> _autoCompleteItems;
      private PathValidationError _validationStatus;
      private bool _isPathDecisionMade;
      private bool _canConfirm;
      private bool _canEditName;
      private bool _canEditExtension;
      private bool _isFilenameInPath;
      private bool _isNameValidationFailed;
      private bool _isExtensionValidationFailed;
      private bool? _dialogResult;
      private bool _isIncludeSubfolders;
      private bool _showIncludeSubfolders;
      private readonly Func<String, PathValidationError> _validator;
      private const int MaxFileName = 250;
   }
}
