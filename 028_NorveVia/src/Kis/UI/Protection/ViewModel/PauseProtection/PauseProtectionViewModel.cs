using System.Windows.Input;
using NorveVia.Kis.UI.Services.PersistenceStorage;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Enums.Protection;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Protection.ViewModel.PauseProtection
{
    /// <summary>
    /// The pause-protection window: the user's pause mode and time, kept in the user's persistent
    /// storage, and the command that pauses protection through the facade.
    /// </summary>
    public sealed class PauseProtectionViewModel : BaseViewModel
    {
        private readonly IProtectionPauseFacade _protectionPauseFacade;
        private readonly IUserPersistenceStorage _userPersistenceStorage;
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;

        private ProtectionPauseMode _pauseMode;
        private ProtectionPauseTime _pauseTime;

        public PauseProtectionViewModel(
            IProtectionPauseFacade protectionPauseFacade,
            IUserPersistenceStorage userPersistenceStorage,
            KisUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender)
        {
            _protectionPauseFacade = Guard.EnsureArgumentIsNotNull(protectionPauseFacade);
            _userPersistenceStorage = Guard.EnsureArgumentIsNotNull(userPersistenceStorage);
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);

            _pauseMode = userPersistenceStorage.PauseMode;
            _pauseTime = userPersistenceStorage.PauseTime;

            PauseCommand = new DelegateCommand(Pause, () => _protectionPauseFacade.CanBeUsed());
            CancelCommand = new DelegateCommand(CloseWindow);
        }

        public ProtectionPauseMode PauseMode
        {
            get => _pauseMode;
            set
            {
                _pauseMode = value;
                RaisePropertyChanged();
            }
        }

        public ProtectionPauseTime PauseTime
        {
            get => _pauseTime;
            set
            {
                _pauseTime = value;
                RaisePropertyChanged();
            }
        }

        public ICommand PauseCommand { get; }

        public ICommand CancelCommand { get; }

        public bool CloseWindowFlag { get; private set; }

        private void Pause()
        {
            _userPersistenceStorage.PauseMode = PauseMode;
            _userPersistenceStorage.PauseTime = PauseTime;

            // The facade takes the delay in seconds; the other modes pass their own value
            // (UntilReboot 0, UntilManualResume all bits set).
            var resumeTime = PauseMode == ProtectionPauseMode.ForSpecifiedInterval
                ? (uint)PauseTime
                : unchecked((uint)PauseMode);

            if (_protectionPauseFacade.Pause(true, resumeTime))
            {
                _uiEventSender.Send(_uiEventFactory.CreatePauseProtectionEvent());
            }

            CloseWindow();
        }

        private void CloseWindow()
        {
            CloseWindowFlag = true;
            RaisePropertyChanged(nameof(CloseWindowFlag));
        }
    }
}
