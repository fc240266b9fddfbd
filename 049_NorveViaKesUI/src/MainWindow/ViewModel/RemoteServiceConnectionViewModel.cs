/*
 * Drives the dialog that chooses where the standalone UI connects: the local machine, or a remote
 * computer with a user name and password. On construction it asks the remoting connector for its
 * current host name. It preselects remote mode when that name is neither localhost nor this
 * machine. The computer and user pickers are raised as confirmation requests for the view to
 * fulfil, and their results go into bound properties. Committing runs the connect call on a worker
 * task. Back on the UI thread, it either flags failure or sets CloseWindowFlag and confirms.
 */
using System;
using System.Security;
using System.Windows.Input;
using System.Windows.Threading;

using NorveVia.Kes.UI.Services.StandaloneUI;
using NorveVia.Kis.UI.DirectoryObjectPicker.Interactivity;
using NorveVia.Platform.UI.Shell.Services.RemoteServiceConnection;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kes.UI.MainWindow.ViewModel
{
    public sealed class RemoteServiceConnectionViewModel : ConfirmationObject, IRemoteServiceConnectionController
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("RemoteServiceConnector");

        private readonly IStandaloneUiRemotingConnector _remotingConnector;
        private readonly DelegateCommand _commitCommand;

        /// <summary>
        /// Starts in local mode; Initialize switches to remote only for a recognised remote host
        /// name.
        /// </summary>
        private bool _isLocalComputer = true;
        private string? _computerName;
        private string? _userName;
        private bool _isConnecting;
        private bool _isConnectionFailed;

        public ConfirmationRequest<DirectoryObject> SelectComputerRequestInteraction { get; } = new ConfirmationRequest<DirectoryObject>();

        public ConfirmationRequest<DirectoryObject> SelectUserRequestInteraction { get; } = new ConfirmationRequest<DirectoryObject>();

        public RemoteServiceConnectionViewModel(IStandaloneUiRemotingConnector remotingConnector)
        {
            _remotingConnector = Guard.EnsureArgumentIsNotNull(remotingConnector);

            // Runs before the commands exist, so the setters it calls reach null commands; the
            // null-conditional calls there skip the can-execute refresh.
            Initialize();

            // Browsing for a computer is only possible in remote mode; the IsLocalComputer setter
            // refreshes this state.
            SelectComputerCommand = new DelegateCommand(SelectComputer, () => !IsLocalComputer);
            SelectUserCommand = new DelegateCommand(SelectUser);
            // Commit is enabled in local mode, or in remote mode once the computer name is
            // non-blank; for example, "   " keeps it disabled.
            _commitCommand = new DelegateCommand(ConnectToService, () => IsLocalComputer || ComputerName.IsNotNullOrWhiteSpace());
        }

        public bool IsLocalComputer
        {
            get => _isLocalComputer;
            set
            {
                _isLocalComputer = value;
                _commitCommand?.RaiseCanExecuteChanged();
                (SelectComputerCommand as DelegateCommand)?.RaiseCanExecuteChanged();
                RaisePropertyChanged(nameof(IsLocalComputer));
            }
        }

        public string? ComputerName
        {
            get => _computerName;
            set
            {
                _computerName = value;
                _commitCommand?.RaiseCanExecuteChanged();
                RaisePropertyChanged(nameof(ComputerName));
            }
        }

        public string? UserName
        {
            get => _userName;
            set
            {
                _userName = value;
                RaisePropertyChanged(nameof(UserName));
            }
        }

        public SecureString Password { get; set; } = null!;

        public ICommand SelectComputerCommand { get; }

        public ICommand SelectUserCommand { get; }

        public ICommand CommitCommand => _commitCommand;

        public bool CloseWindowFlag { get; private set; }

        public bool IsConnecting
        {
            get => _isConnecting;
            set
            {
                _isConnecting = value;
                RaisePropertyChanged(nameof(IsConnecting));
            }
        }

        public bool IsConnectionFailed
        {
            get => _isConnectionFailed;
            set
            {
                _isConnectionFailed = value;
                RaisePropertyChanged(nameof(IsConnectionFailed));
            }
        }

        private void Initialize()
        {
            var remoteHostName = _remotingConnector.GetRemoteHostName();

            // Names equal to "localhost" or Environment.MachineName, compared case-insensitively,
            // leave the dialog in local mode; for example, "LOCALHOST" does not preselect remote.
            if (remoteHostName != null &&
                remoteHostName.IsNotNullOrWhiteSpace() &&
                !remoteHostName.Equals("localhost", StringComparison.InvariantCultureIgnoreCase) &&
                !remoteHostName.Equals(Environment.MachineName, StringComparison.InvariantCultureIgnoreCase))
            {
                IsLocalComputer = false;
                ComputerName = remoteHostName;

                Tracer.TraceInformation($"Connected to {ComputerName}");
            }

            // User name and password are always reset to empty, even when a remote host was
            // preselected.
            UserName = string.Empty;
            Password = new SecureString();
        }

        private void SelectComputer() => SelectComputerRequestInteraction.Raise(
            new DirectoryObject(),
            directoryObj =>
            {
                // The picker result must hold exactly one selected object, whose name becomes the
                // computer name.
                Guard.Assert(directoryObj.SelectedObjects.Length == 1);
                ComputerName = directoryObj.SelectedObjects[0].Name;
                Tracer.TraceInformation($"Remote computer name selected: {ComputerName}");
            });

        private void SelectUser() => SelectUserRequestInteraction.Raise(
            new DirectoryObject(),
            directoryObj =>
            {
                // Same single-selection expectation as the computer picker; the chosen name
                // replaces UserName.
                Guard.Assert(directoryObj.SelectedObjects.Length == 1);
                UserName = directoryObj.SelectedObjects[0].Name;
                Tracer.TraceInformation($"User name selected: {UserName}");
            });

        private void ConnectToService()
        {
            // The busy and failure flags are queued to the UI thread at idle priority and are not
            // awaited, so the worker task below may already be running when they change.
            Executers.InUiAsync(() =>
            {
                IsConnecting = true;
                IsConnectionFailed = false;
            }, DispatcherPriority.ApplicationIdle);

            System.Threading.Tasks.Task.Run(() =>
            {
                // Mode and credentials are read on the worker thread when the task runs.
                if (IsLocalComputer)
                {
                    Tracer.TraceInformation("Connecting to localhost");

                    return _remotingConnector.ConnectToLocalHost();
                }

                Tracer.TraceInformation($"Connecting to remote host: {ComputerName}, with user name: {UserName}");

                return _remotingConnector.ConnectToRemoteHost(ComputerName, UserName, Password);
            }).ContinueOnUi(result =>
            {
                // Only the Fail result counts as failure; any other value is treated as a
                // successful connection.
                if (result == StandaloneUIRemoteConnectionResult.Fail)
                {
                    Tracer.TraceError($"Failed to connect to {(IsLocalComputer ? "localhost" : ComputerName)}");

                    // On failure the dialog stays open with the error flag set, and the commit
                    // command remains usable for another attempt.
                    IsConnectionFailed = true;
                    IsConnecting = false;
                }
                else
                {
                    Tracer.TraceInformation($"Connected to {(IsLocalComputer ? "localhost" : ComputerName)}");

                    IsConnecting = false;
                    // CloseWindowFlag is set synchronously before Confirm is called.
                    CloseWindow();
                    Confirm();
                }
            },
            DispatcherPriority.ApplicationIdle,
            true);
        }

        /// <summary>
        /// Runs synchronously on the UI thread; the flag only ever changes from false to true and
        /// is announced through a property change.
        /// </summary>
        private void CloseWindow() => Executers.InUiSync(
            () =>
            {
                CloseWindowFlag = true;
                RaisePropertyChanged(nameof(CloseWindowFlag));
            },
        DispatcherPriority.ApplicationIdle);
    }
}
