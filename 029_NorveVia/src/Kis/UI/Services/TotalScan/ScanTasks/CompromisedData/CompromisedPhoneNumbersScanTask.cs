/*
 * Phone-number variant of the compromised-data scan task: it fixes the task type, feature id and
 * tile type passed to the base and completes the state map with phone-number factories, including
 * the not-started entry that the base constructor needs.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Factories;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.PhoneNumbers;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData
{
    /// <summary>
    /// Compromised phone numbers scan task.
    /// </summary>
    public sealed class CompromisedPhoneNumbersScanTask : CompromisedDataScanTaskBase
    {
        public CompromisedPhoneNumbersScanTask(
            TaskStateFactory taskStateFactory,
            IProductFeaturesProvider productFeaturesProvider,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory)
            : base(
                TotalScanTaskType.CompromisedPhoneNumber,
                FeatureId.CompromisedPhoneNumber,
                FeatureCardTileType.CompromisedPhoneNumber,
                productFeaturesProvider,
                tileVisibilityProviderFactory,
                taskStateFactory)
        {
        }

        /// <summary>
        /// Runs from the base constructor, before this class's constructor body; it grows the six
        /// shared entries to twelve, and Dictionary.Add throws ArgumentException if a key repeats
        /// one the base already registered.
        /// </summary>
        protected override Dictionary<Type, Func<TaskStateBase>> InitExtendedStates(TaskStateFactory taskStateFactory)
        {
            var states = base.InitExtendedStates(taskStateFactory);
            states.Add(typeof(CompromisedPhoneNumbersCountryRestrictionsTaskState),
                () => taskStateFactory.CreateCompromisedPhoneNumbersCountryRestrictionsTaskState(this));
            // Keys are shared base types while the values build phone-number subclasses, so
            // SetState callers pass the shared type; for example,
            // CompromisedDataNotStartedTaskState yields a
            // CompromisedPhoneNumbersNotStartedTaskState.
            states.Add(typeof(CompromisedDataNotStartedTaskState),
                () => taskStateFactory.CreateCompromisedPhoneNumbersNotStartedTaskState(this));
            states.Add(typeof(CompromisedDataScanningTaskState),
                () => taskStateFactory.CreateCompromisedPhoneNumbersScanningTaskState(this));
            states.Add(typeof(CompromisedDataNothingToCheckTaskState),
                () => taskStateFactory.CreateCompromisedPhoneNumbersNothingToCheckTaskState(this));
            // Keyed by the abstract CompromisedDataLeaksFoundTaskStateBase; requesting the
            // concrete phone-number type would miss the map.
            states.Add(typeof(CompromisedDataLeaksFoundTaskStateBase),
                () => taskStateFactory.CreateCompromisedPhoneNumbersLeaksFoundTaskState(this));
            states.Add(typeof(CompromisedDataNotAcceptedBrinenoAgreementTaskState),
                () => taskStateFactory.CreateCompromisedPhoneNumbersNotAcceptedBrinenoAgreementTaskState(this));
            return states;
        }
    }
}
