/*
 * Shared leaks-found state. It reads the leak count and logins from a storage the factory returns,
 * publishes the count through LeaksCount, and reports Error while leaks remain. Update runs once
 * in the constructor and is public for IUpdatableStateBehavior. It redirects to nothing-to-check
 * or to CompromisedDataFixedTaskState when the storage no longer fits this state. Derived classes
 * provide CoreAction, which becomes the task's Action.
 */
using NorveVia.Kis.UI.Services.CompromisedData.Storage;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;

public abstract class CompromisedDataLeaksFoundTaskStateBase
    : UcpTaskStateBase, IUpdatableStateBehavior
{
    private int _leaksCount;
    private readonly Func<ICompromisedDataStorage> _compromisedDataStorageFactory;

    protected abstract void CoreAction();

    protected CompromisedDataLeaksFoundTaskStateBase(
        IScanTaskBehavior scanTaskBehavior,
        UcpService ucpService,
        Func<ICompromisedDataStorage> compromisedDataStorageFactory)
        : base(scanTaskBehavior, ucpService)
    {
        _compromisedDataStorageFactory = compromisedDataStorageFactory.EnsureArgumentIsNotNull(nameof(compromisedDataStorageFactory));

        // This runs from the base constructor, before a derived constructor body sets its own
        // fields, so a new instance can already redirect during construction.
        Update();
    }

    public int LeaksCount
    {
        get => _leaksCount;
        private set => this.SetProperty(ref _leaksCount, value);
    }

    public override ScanTaskState ScanState => ScanTaskState.Error;

    public override Option<Action> Action => Option.Some<Action>(CoreAction);

    public void Update()
    {
        // The factory is called on every Update, so each call works on whatever storage the
        // factory returns at that moment.
        var compromisedDataStorage = _compromisedDataStorageFactory();
        LeaksCount = compromisedDataStorage.LeaksCount;

        // Logins are checked before leaks. Zero logins with 5 leaks still goes to
        // nothing-to-check, and 2 logins with 0 leaks goes to CompromisedDataFixedTaskState. When
        // both logins and leaks are present, no transition happens.
        if (compromisedDataStorage.Logins.Length == 0)
        {
            _tracer.TraceInformation($"There are no accounts. " +
                $"Going to show the {nameof(CompromisedDataNothingToCheckTaskState)} state.");

            Handle(typeof(CompromisedDataNothingToCheckTaskState));
        }
        else if (LeaksCount == 0)
        {
            _tracer.TraceInformation($"There are no leaks. " +
                $"Going to show the {nameof(CompromisedDataFixedTaskState)} state.");

            Handle(typeof(CompromisedDataFixedTaskState));
        }
    }
}
