/*
 * Binds the shared compromised-data scan task to the compromised-accounts feature. The constructor
 * passes this feature's task type, feature id and tile type to the base. The override then adds
 * entries to the base's map from state type to state builder. Each key is a general
 * compromised-data state type and each value builds the accounts-specific state, so a lookup by
 * the general type yields the accounts variant.
 */
using System;
using System.Collections.Generic;

using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Factories;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData;

public sealed class CompromisedAccountsScanTask : CompromisedDataScanTaskBase
{
    public CompromisedAccountsScanTask(TaskStateFactory taskStateFactory,
        IProductFeaturesProvider productFeaturesProvider,
        ITileVisibilityProviderFactory tileVisibilityProviderFactory)
        : base(TotalScanTaskType.CompromisedAccounts,
            FeatureId.CompromisedAccounts,
            FeatureCardTileType.CompromisedAccounts,
            productFeaturesProvider,
            tileVisibilityProviderFactory,
            taskStateFactory)
    {
    }

    /// <summary>
    /// Starts from the base map and adds five entries. Dictionary.Add throws ArgumentException if
    /// the base already holds any of these keys. The lambdas capture this task and the factory, so
    /// states are built only when a builder is invoked, not here.
    /// </summary>
    protected override Dictionary<Type, Func<TaskStateBase>> InitExtendedStates(TaskStateFactory taskStateFactory)
    {
        var availableStates = base.InitExtendedStates(taskStateFactory);
        availableStates.Add(typeof(CompromisedDataNotStartedTaskState), () => taskStateFactory.CreateCompromisedAccountsNotStartedTaskState(this));
        availableStates.Add(typeof(CompromisedDataScanningTaskState), () => taskStateFactory.CreateCompromisedAccountsScanningTaskState(this));
        availableStates.Add(typeof(CompromisedDataNothingToCheckTaskState), () => taskStateFactory.CreateCompromisedAccountsNothingToCheckTaskState(this));
        // Keyed by the leaks-found base type rather than a concrete type, so lookups must use that
        // base type to reach the accounts variant.
        availableStates.Add(typeof(CompromisedDataLeaksFoundTaskStateBase), () => taskStateFactory.CreateCompromisedAccountsLeaksFoundTaskState(this));
        availableStates.Add(typeof(CompromisedDataNotAcceptedBrinenoAgreementTaskState), () => taskStateFactory.CreateCompromisedAccountsNotAcceptedBrinenoAgreementTaskState(this));

        return availableStates;
    }
}
