/*
 * Exposes the setup wizard's main window to a COM host. The host passes its backend through
 * SetBackendHost; StartDlg waits for it, creates the EntryPoint, starts it on a background task,
 * and gives its own thread to the backend callback queue. Window commands from the host go through
 * a SequentialExecutor, so commands sent before startup finishes are held and run in order once
 * the EntryPoint has started. WaitInit blocks its callers until startup has either succeeded or
 * failed.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.IO;
using NorveVia.UI.Core.Threading;
using NorveVia.Setup.UI.Shell.Navigation;
using NorveVia.Setup.UI.Verification;
using System.Threading;
using System.Diagnostics;
using NorveVia.Setup.UI.Services;
using NorveVia.Setup.UI.Services.BackendEvents;
using Microsoft.Win32;

namespace NorveVia.Setup.UI.InteropLayer
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IMainWindowContainer))]
    public class MainWindowContainer : IMainWindowContainer
    {
        public const int ERROR_SUCCESS = 0;
        public const int WAIT_TIMEOUT = 0x00000102;

        /// <summary>
        /// Installs the assembly resolver before any instance exists, so lookups beside this
        /// assembly are in place from the first call.
        /// </summary>
        static MainWindowContainer()
        {
            InitAssemblyResolver();
        }

        private readonly SequentialExecutor _executor = new SequentialExecutor();
        private readonly TaskCompletionSource<bool> _initialization = new TaskCompletionSource<bool>();
        private readonly ManualResetEvent _backendReadyEvent = new ManualResetEvent(false);
        private EntryPoint _entryPoint;
        private BackendSupport _host;
        private Action _onModalClose;
        private static AssemblyResolver _resolver;

        public MainWindowContainer()
        {
            _executor.ActionException += this.OnCommandException;
        }

        public void VerifyWpfSubsystem(out VerificationResult[] res)
        {
            res = new[] { new VerificationResult() };
            try
            {
                new WpfSubsystemVerifier().Verify();
                res[0] = new VerificationResult {IsValid = true, Error = null};
            }
            catch (Exception ex)
            {
                res[0] = new VerificationResult { IsValid = false, Error = ex.ToString() };
            }
        }

        public void WaitInit(out InitializationResult[] res)
        {
            res = new[] { new InitializationResult() };
            // The ref local writes Succeeded straight into the array element, so the value is kept
            // even if InitializationResult is a value type.
            ref InitializationResult initResult = ref res[0];
            // Task.Result blocks until StartDlg's task sets the outcome; Hwnd and the autotest
            // flag are copied only on success.
            if (initResult.Succeeded = _initialization.Task.Result)
            {
                res[0].Hwnd = this.EntryPoint.Hwnd;
                res[0].IsAutotestFacadeLoaded = this.EntryPoint.IsAutotestFacadeLoaded;
            }
        }

        public InitializationResult WaitInit()
        {
            var initResult = new InitializationResult();
            if (initResult.Succeeded = _initialization.Task.Result)
            {
                initResult.Hwnd = this.EntryPoint.Hwnd;
                initResult.IsAutotestFacadeLoaded = this.EntryPoint.IsAutotestFacadeLoaded;
            }
            return initResult;
        }

        public void CloseWizard()
        {
            this.Execute(() => this.EntryPoint.GetMainWindowActionGuiNotifier().Close());
        }

        public void SetBackendHost(object backendHost)
        {
            _host = new BackendSupport(backendHost);
            _backendReadyEvent.Set();
        }

        public int StartDlg()
        {
            // On a five-minute timeout, WaitInit callers are released with a failed result and
            // WAIT_TIMEOUT is returned to the host.
            if (!_backendReadyEvent.WaitOne(TimeSpan.FromMinutes(5)))
            {
                _initialization.TrySetResult(false);
                return WAIT_TIMEOUT;
            }

            _entryPoint = new EntryPoint();
            // Sends the resolver's buffered and later traces to the backend log; this needs _host,
            // so it must come after SetBackendHost.
            _resolver.SetTracer(_host.TraceEvent);
            Task.Factory.StartNew(() =>
            {
                if (!_host.ShouldSkipLoadTestFacade())
                {
                    // Unless the backend says to skip it, a directory read from the registry is
                    // added to the resolver's search list before EntryPoint.Init runs.
                    var facadeRegVarsKey = Registry.ClassesRoot.OpenSubKey(_host.GetTestFacadeInfoRegistryPath());
                    if (facadeRegVarsKey != null)
                    {
                        string facadeFolderPath;
                        using (facadeRegVarsKey)
                        {
                            facadeFolderPath = facadeRegVarsKey.GetValue("AutotestFacadeModulesFullPath") as string;
                        }
                        if (!string.IsNullOrWhiteSpace(facadeFolderPath))
                        {
                            _resolver.SetAdditionalSearchDirectoryForRemoting(facadeFolderPath);
                        }
                    }
                }
                this.EntryPoint.Init(_host, true);
                this.EntryPoint.Start();
                // Success is published before the deferred commands run, so WaitInit can return
                // while those commands are still executing.
                _initialization.SetResult(true);
                _executor.AllowExecutingAndExecuteDeferredActions();
            }).ContinueWith(_ =>
            {
                _initialization.SetResult(false);
                _host.StopProcessQueue();
            }, TaskContinuationOptions.NotOnRanToCompletion | TaskContinuationOptions.NotOnCanceled | TaskContinuationOptions.ExecuteSynchronously);
            // Drains backend calls on this thread; the fault continuation and OnMainWindowClosed
            // stop the queue.
            _host.ProcessCallbacksInCurrentThread();
            return ERROR_SUCCESS;
        }
        public void ShowPage(string pageName)
        {
            this.Execute(() =>
            {
                // A page name found in neither mapping throws; the executor logs the exception
                // and, for a call made after startup, rethrows it to the caller.
                if (SetupPageToViewMapping.PageNavigation.TryGetValue(pageName, out var viewNavigation))
                {
                    viewNavigation(this.EntryPoint.GetViewNavigator());
                }
                else if (SetupPageToViewMapping.ModalConfirmationNavigation.TryGetValue(pageName, out var modalConfirmationNavigate))
                {
                    var confAction = this.EntryPoint.GetConfirmationActionGuiNotifier();
                    // Keeps a closer for this modal so CloseModal can call the same navigation
                    // with false; a later modal replaces it.
                    _onModalClose = () => modalConfirmationNavigate(confAction, false);
                    modalConfirmationNavigate(confAction, true);
                }
                else
                {
                    throw new ArgumentOutOfRangeException(nameof(pageName), "Unknown page: " + pageName);
                }
            });
        }

        public void CloseModal()
        {
            this.Execute(() =>
            {
                _onModalClose?.Invoke();
            });
        }

        public void Hide()
        {
            this.Execute(() => this.EntryPoint.GetMainWindowActionGuiNotifier().Hide());
        }

        public void Show()
        {
            this.Execute(() => this.EntryPoint.GetMainWindowActionGuiNotifier().Show());
        }

        public void SetMakeVisibleOnFirstPage()
        {
        }

        public void SetPos(object rawX, object rawY)
        {
            // Values arrive as COM variants, and anything not boxed as an int becomes null; when
            // both are null, nothing is queued.
            int? x = rawX as int?;
            int? y = rawY as int?;
            if (!x.HasValue && !y.HasValue)
            {
                return;
            }
            this.Execute(() => SetWindowPosition(x, y));
        }

        public bool SetProgress(double progress)
        {
            // The uint cast drops the fraction, so 42.9 becomes 42; true is returned once the
            // update has been run or queued.
            this.Execute(() => this.EntryPoint.GetModelChangedGuiNotifier().InstallProgressChanged((uint)progress));
            return true;
        }

        private void SetWindowPosition(int? x, int? y)
        {
        }

        public void GetPos(out int x, out int y)
        {
            x = 0;
            y = 0;
        }

        private static void InitAssemblyResolver()
        {
            var location = typeof(MainWindowContainer).Assembly.Location;
            // If Location begins with the file URI scheme name, those characters are removed
            // before the directory is taken.
            if (location.StartsWith(Uri.UriSchemeFile)) location = location.Substring(Uri.UriSchemeFile.Length);
            var baseDir = Path.GetDirectoryName(Path.GetFullPath(location));

            _resolver = new AssemblyResolver(baseDir);
            _resolver.AttachToDomain(AppDomain.CurrentDomain);
        }

        private void OnCommandException(Action action, Exception ex)
        {
            // Errors raised before SetBackendHost are dropped, because there is no host to log
            // them to.
            _host?.TraceEvent(TraceEventType.Error, "Command processing error:\n" + ex);
        }

        private void Execute(Action action)
        {
            _executor.Execute(action);
        }

        private EntryPoint EntryPoint
        {
            // Throws until StartDlg has created the EntryPoint.
            get => this._entryPoint ?? throw new InvalidOperationException("Entry point is not initialized");
        }
    }
}
