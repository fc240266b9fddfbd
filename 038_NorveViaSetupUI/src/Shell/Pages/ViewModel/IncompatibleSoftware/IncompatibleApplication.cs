using NorveVia.Setup.UI.Services;
using NorveVia.Setup.UI.Services.IncompatibleSoftware;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.IncompatibleSoftware
{
    /// <summary>
    /// One row of the incompatible software page: an application, whether it can be removed
    /// automatically, and its check mark for removal. The check mark is kept in the shared state
    /// holder, so it survives the page being built again. The page name and action callback are
    /// taken for the row's own actions; no caller asks one of it yet.
    /// </summary>
    public sealed class IncompatibleApplication : BaseViewModel
    {
        private readonly IIncompatibleApplicationIsCheckedForRemoveStateHolder _stateHolder;
        private bool _canBeRemovedAutomaticaly;
        private bool _canCheckForRemoving = true;
        private bool _isRemoving;

        public IncompatibleApplication(string pageName, IActionCallback callback, string applicationId,
                                       string applicationName, bool canBeRemovedAutomaticaly,
                                       IIncompatibleApplicationIsCheckedForRemoveStateHolder stateHolder)
        {
            Guard.ArgumentIsNotNull(applicationId, null, nameof(applicationId));
            Guard.ArgumentIsNotNull(stateHolder, null, nameof(stateHolder));
            ApplicationId = applicationId;
            ApplicationName = applicationName;
            _canBeRemovedAutomaticaly = canBeRemovedAutomaticaly;
            _stateHolder = stateHolder;
        }

        public string ApplicationId { get; }

        public string ApplicationName { get; }

        public bool CanBeRemovedAutomaticaly
        {
            get => _canBeRemovedAutomaticaly;
            set
            {
                if (_canBeRemovedAutomaticaly == value)
                    return;
                _canBeRemovedAutomaticaly = value;
                RaisePropertyChanged();
            }
        }

        public bool IsCheckedForRemove
        {
            get => _stateHolder[ApplicationId];
            set
            {
                if (_stateHolder.HasDefinedStateForApplication(ApplicationId) && _stateHolder[ApplicationId] == value)
                    return;
                _stateHolder[ApplicationId] = value;
                RaisePropertyChanged();
            }
        }

        public bool CanCheckForRemoving
        {
            get => _canCheckForRemoving;
            set
            {
                if (_canCheckForRemoving == value)
                    return;
                _canCheckForRemoving = value;
                RaisePropertyChanged();
            }
        }

        public bool IsRemoving
        {
            get => _isRemoving;
            set
            {
                if (_isRemoving == value)
                    return;
                _isRemoving = value;
                RaisePropertyChanged();
            }
        }
    }
}
