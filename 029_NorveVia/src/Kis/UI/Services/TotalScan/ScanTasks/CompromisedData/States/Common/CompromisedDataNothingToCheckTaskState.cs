/*
 * Shared state for storage that holds neither leaks nor logins. It reports Disabled and leaves the
 * action to subclasses. Update re-reads a storage from the factory, once in the constructor and
 * again whenever it is called through IUpdatableStateBehavior. It leaves this state once leaks or
 * logins appear.
 */
using NorveVia.Kis.UI.Services.CompromisedData.Storage;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;

public abstract class CompromisedDataNothingToCheckTaskState : UcpTaskStateBase, IUpdatableStateBehavior
{
    private readonly Func<ICompromisedDataStorage> _compromisedDataStorageFactory;

    protected CompromisedDataNothingToCheckTaskState(
        IScanTaskBehavior scanTaskBehavior,
        Func<ICompromisedDataStorage> compromisedDataStorageFactory,
        UcpService ucpService)
        : base(scanTaskBehavior, ucpService)
    {
        _compromisedDataStorageFactory = compromisedDataStorageFactory.EnsureArgumentIsNotNull(nameof(compromisedDataStorageFactory));

        Update();
    }

    public override ScanTaskState ScanState => ScanTaskState.Disabled;

    public void Update()
    {
        var compromisedDataStorage = _compromisedDataStorageFactory();

        // Leaks take priority over logins: 3 leaks go to leaks-found whatever the login count,
        // while 0 leaks with 2 logins go to CompromisedDataFixedTaskState. 0 leaks and 0 logins
        // keep this state.
        if (compromisedDataStorage.LeaksCount > 0)
        {
            _tracer.TraceInformation($"There are some errors. Going to show the " +
                $"{nameof(CompromisedDataLeaksFoundTaskStateBase)} state.");

            Handle(typeof(CompromisedDataLeaksFoundTaskStateBase));
        }
        else if (compromisedDataStorage.Logins.Length != 0)
        {
            _tracer.TraceInformation($"There are accounts without leaks. " +
                $"Going to show the {nameof(CompromisedDataFixedTaskState)} state.");

            Handle(typeof(CompromisedDataFixedTaskState));
        }
    }
}
