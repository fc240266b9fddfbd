/*
 * Active scanning state. On construction it takes one storage from the factory, exposes its logins
 * for display, and schedules a check of all of them. When the check finishes, CompleteChecking
 * reads the result from that same kept storage instance and moves to the error, leaks-found or
 * success state.
 */
using NorveVia.Kis.UI.Services.CompromisedData.Storage;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Executing.Executors;
using System;
using System.Linq;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;

public sealed class CompromisedDataScanningTaskState : UcpTaskStateBase
{
    private readonly ICompromisedDataStorage _compromisedDataStorage;

    public CompromisedDataScanningTaskState(
        IScanTaskBehavior scanTaskBehavior,
        Func<ICompromisedDataStorage> compromisedDataStorageFactory,
        UcpService ucpService)
        : base(scanTaskBehavior, ucpService)
    {
        _compromisedDataStorage = compromisedDataStorageFactory.EnsureArgumentIsNotNull(nameof(compromisedDataStorageFactory)).Invoke();
        Logins = _compromisedDataStorage.Logins;
        // An empty login list yields an empty Login rather than null. With logins "a" and "b",
        // Login is "a" and HasManyLogins is true.
        Login = Logins.FirstOrDefault() ?? string.Empty;

        _tracer.TraceInformation($"Going to scan data. Count of logins is {Logins.Length}, " +
            $"Has many logins: {HasManyLogins}, " +
            $"First login is {Login}.");

        // ContinueWith without options runs CompleteChecking however CheckAllAsync ends, including
        // faulted or canceled, so the outcome is decided there even when the check fails.
        Executers.InUiAsync(() => _compromisedDataStorage.CheckAllAsync().ContinueWith(_ => CompleteChecking()));
    }

    private string _login = string.Empty;
    public string Login
    {
        get => _login;
        private set => this.SetProperty(ref _login, value);
    }

    public bool HasManyLogins => Logins.Length > 1;

    private string[] _logins = Array.Empty<string>();
    public string[] Logins
    {
        get => _logins;
        // Setting Logins also raises a change for HasManyLogins, since that property is derived
        // from the array length and has no setter of its own.
        private set => this.SetProperty(ref _logins, value, () => RaisePropertyChanged(nameof(HasManyLogins)));
    }

    public override ScanTaskState ScanState => ScanTaskState.InProgress;

    private void CompleteChecking()
    {
        var leaksCount = _compromisedDataStorage.LeaksCount;

        // Errors outrank leaks: HasErrors with 4 leaks still goes to the error state. Only
        // error-free results are split by leak count.
        if (_compromisedDataStorage.HasErrors)
        {
            _tracer.TraceInformation($"Errors were founded after leaks checking. " +
                $"Going to show the {nameof(CompromisedDataErrorScanningTaskState)} state.");

            Handle(typeof(CompromisedDataErrorScanningTaskState));
        }
        else if (leaksCount > 0)
        {
            _tracer.TraceInformation($"Leaks count after checking is {leaksCount}. " +
                $"Going to show the {nameof(CompromisedDataLeaksFoundTaskStateBase)} state.");

            Handle(typeof(CompromisedDataLeaksFoundTaskStateBase));
        }
        else
        {
            _tracer.TraceInformation($"There are no leaks after checking. " +
                $"Going to show the {nameof(CompromisedDataSuccessScanningTaskState)} state.");

            Handle(typeof(CompromisedDataSuccessScanningTaskState));
        }
    }
}
