/*
 * Lets the user choose where new application-control criteria come from. It then either commits a
 * single file-storage criterion itself or hands off to a view launcher that produces the criteria.
 * The selected CriterionSource decides which user commands are offered, whether Next is enabled
 * and which launcher call GoToNextPage makes. Every batch of criteria ends up in the commit action
 * passed to the constructor. The region navigation service captured in OnNavigatedTo is what
 * GoBack uses, so Back and Save depend on navigation having reached this view first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kes.UI.EnterpriseApplicationControl.Services;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;
using Prism.Regions;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl;

public sealed class AddCriterionViewModel : BaseViewModel, IUserCommandTarget, INavigationAware
{
    private CriterionSource _criterionSource;

    private string _directoryPath;

    private bool _includeSubdirectories;

    /// <summary>
    /// Null until OnNavigatedTo runs; GoBack passes it on unchanged to the back navigation service.
    /// </summary>
    private IRegionNavigationService _navigationService;

    /// <summary>
    /// Enabled only while the source is Directory; the CriterionSource setter refreshes its
    /// can-execute state.
    /// </summary>
    private readonly DelegateCommand _selectDirectoryCommand;

    /// <summary>
    /// Raised by SelectSourceDirectory; the view's handler hands the chosen path back through the
    /// callback.
    /// </summary>
    public BrowseFileOrFolderRequest BrowseDirectoryRequestInteraction { get; } = new BrowseFileOrFolderRequest();

    private readonly CriteriaOptions _options;

    private readonly IInternalEacViewLauncher _viewLauncher;

    /// <summary>
    /// Receives every collection of criteria produced here, whether it is built locally or returned
    /// by the launcher.
    /// </summary>
    private readonly Action<ICollection<Criterion>> _commitAction;

    private readonly BackNavigationService _backNavigationService;

    /// <summary>
    /// Tells the host to query CanExecute again for user commands. It is raised when the source or
    /// the directory path changes, because both affect Next.
    /// </summary>
    public event EventHandler CanExecuteChanged;

    public AddCriterionViewModel(
        CriteriaOptions options,
        IInternalEacViewLauncher viewLauncher,
        BackNavigationService backNavigationService,
        Action<ICollection<Criterion>> commitAction)
    {
        _options = Guard.EnsureArgumentIsNotNull(options, null, "options");
        _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher, null, "viewLauncher");
        _commitAction = Guard.EnsureArgumentIsNotNull(commitAction, null, "commitAction");
        _backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService, null, "backNavigationService");
        // The can-execute lambda reads the current source on each query, so the command only
        // reflects a change after RaiseCanExecuteChanged is called.
        _selectDirectoryCommand = new DelegateCommand(SelectSourceDirectory, () => CriterionSource == CriterionSource.Directory);
    }

    public CriterionSource CriterionSource
    {
        get
        {
            return _criterionSource;
        }
        set
        {
            if (_criterionSource != value)
            {
                _criterionSource = value;
                RaisePropertyChanged("CriterionSource");
                // Both notifications are needed. The user-command Next depends on the source
                // through CanExecute, and the directory command depends on it through its own
                // predicate.
                RaiseCanExecuteChanged();
                _selectDirectoryCommand.RaiseCanExecuteChanged();
            }
        }
    }

    public string DirectoryPath
    {
        get
        {
            return _directoryPath;
        }
        set
        {
            if (_directoryPath != value)
            {
                _directoryPath = value;
                RaisePropertyChanged("DirectoryPath");
                // When the source is Directory, Next depends on this path; for example, a
                // whitespace-only path disables Next.
                RaiseCanExecuteChanged();
            }
        }
    }

    /// <summary>
    /// No CanExecuteChanged here, because no command depends on this flag; it is only read when
    /// directory settings are built.
    /// </summary>
    public bool IncludeSubdirectories
    {
        get
        {
            return _includeSubdirectories;
        }
        set
        {
            if (_includeSubdirectories != value)
            {
                _includeSubdirectories = value;
                RaisePropertyChanged("IncludeSubdirectories");
            }
        }
    }

    public ICommand SelectDirectoryCommand => _selectDirectoryCommand;

    /// <summary>
    /// Back is always offered. FileStorage gets Save instead of Next, and any source not listed
    /// gets Back only.
    /// </summary>
    public UserCommands SupportedCommands
    {
        get
        {
            UserCommands result = UserCommands.Back;
            switch (CriterionSource)
            {
                case CriterionSource.AppFromWorking:
                case CriterionSource.KLCategory:
                case CriterionSource.Custom:
                    result |= UserCommands.Next;
                    break;
                case CriterionSource.FileStorage:
                    result |= UserCommands.Save;
                    break;
                case CriterionSource.Directory:
                    result |= UserCommands.Next;
                    break;
            }

            return result;
        }
    }

    void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
    {
        // Keeps the page's navigation service for GoBack; the guard rejects a null context.
        _navigationService = Guard.EnsureArgumentIsNotNull(navigationContext, null, "navigationContext").NavigationService;
    }

    bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext)
    {
        // Returning true makes Prism reuse the existing instance whenever this view is navigated
        // to again.
        return true;
    }

    void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
    {
    }

    private void SelectSourceDirectory()
    {
        // The callback assigns through the property setter, so change notification and
        // CanExecuteChanged both fire.
        BrowseDirectoryRequestInteraction.Raise(
            (string resultPath)
                => DirectoryPath = resultPath);
    }

    public bool CanExecute(UserCommands command)
    {
        if (command != UserCommands.Next)
        {
            return true;
        }

        // Only Next is gated. For Directory it needs a non-blank path (for example, "  " gives
        // false); every other source gives true.
        bool result = ((CriterionSource == CriterionSource.Directory) ? (!string.IsNullOrWhiteSpace(DirectoryPath)) : true);

        return result;
    }

    public void Execute(UserCommands command)
    {
        if (command == UserCommands.Back)
        {
            GoBack();
        }
        else if (command == UserCommands.Save && CriterionSource == CriterionSource.FileStorage)
        {
            // Save acts only when the source is FileStorage; otherwise it fails the Next test
            // below and nothing happens.
            AddFileStorageCriterion();
        }
        else if (command == UserCommands.Next)
        {
            GoToNextPage();
        }
    }

    private void AddFileStorageCriterion()
    {
        Criterion criterion = new Criterion
        {
            CriterionType = CriterionType.File,
            StorageType = StorageType.Recycle
        };
        // Commits a list holding just this one criterion, then returns to the previous page.
        _commitAction(
            new List<Criterion>(
                new List<Criterion>
                {
                    criterion
                }));
        GoBack();
    }

    private void GoToNextPage()
    {
        #pragma warning disable format
        switch (CriterionSource)
        {
            case CriterionSource.AppFromWorking:
                // No settings are passed here, unlike the Directory case, which passes
                // DirectorySourceSettings to the same launcher method.
                _viewLauncher.SelectCriteriaFromFile(null, _commitAction);
                break;
            case CriterionSource.KLCategory:
                _viewLauncher.SelectKlCategories(
                    delegate(ICollection<string> categories)
                    {
                        // Each selected category string becomes one KlCategory criterion; for
                        // example, two categories give two criteria committed in a single call.
                        List<Criterion> criteria = categories.Select((string c) => new Criterion
                        {
                            CriterionType = CriterionType.KlCategory,
                            KlCategory = c
                        }).ToList();
                        _commitAction(criteria);
                    }, null);
                break;
            case CriterionSource.Custom:
                _viewLauncher.SelectCustomCriteria(
                    delegate(Criterion criterion)
                    {
                        // The single custom criterion is wrapped in a one-element array to fit the
                        // collection-based commit action.
                        _commitAction(new Criterion[] { criterion });
                    });
                break;
            case CriterionSource.Directory:
            {
                DirectorySourceSettings settings = new DirectorySourceSettings
                {
                    DirectoryPath = Environment.ExpandEnvironmentVariables(DirectoryPath),
                    IncludeSubdirectories = IncludeSubdirectories,
                    IncludeModules = _options.IncludeModules
                };
                _viewLauncher.SelectCriteriaFromFile(settings, _commitAction);
                break;
            }
            default:
                // Reached for any source without a case above, including FileStorage, which is
                // handled through Save rather than Next.
                Guard.Fail("Not supported transition with '{0}' selected criteria source.", CriterionSource);
                break;
        }
        #pragma warning restore format
    }

    private void RaiseCanExecuteChanged()
    {
        CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    private void GoBack()
    {
        _backNavigationService.GoBack(_navigationService);
    }
}
