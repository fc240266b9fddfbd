/*
 * Collects the fields of one UI statistics event through chained setters and turns them into a
 * UiEvent when the builder is implicitly converted. Conversion first lets the source view model
 * modify the builder, choosing the modifier interfaces by event kind. It then computes technical
 * ids through ITechnicalIdFactory, resolves business ids and scenarios through
 * IUiEventStatisticsController, and writes them into the data object. The data object is changed
 * in place and handed to the event, so all setters, including those called by modifiers, must run
 * before conversion.
 */
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Common.Statistics.UiEventStatistics.Interfaces;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    public sealed class UiEventBuilder
    {
        /// <summary>
        /// Used only for the view-model technical id. ConfigureTechIdBuilder writes into it, so
        /// that configuration has no effect on click events, whose ids come from builders the
        /// factory gets itself.
        /// </summary>
        private readonly TechnicalIdBuilder _technicalIdBuilder;
        private readonly ITechnicalIdFactory _technicalIdFactory;
        private readonly IUiEventStatisticsController _statisticsController;

        private EventGroup _eventGroup;
        private EventAction _action;
        private UiStatisticsData _data;
        private UiStatisticsFeature _feature = UiStatisticsFeature.None;
        private ClickInfo _clickInfo;
        private object _viewModel;
        private string _ipmAction;
        private UiSettings _settings;

        public UiEventBuilder(EventGroup eventGroup, EventAction action, UiStatisticsData data,
            IUiEventStatisticsController statisticsController,
            TechnicalIdBuilder technicalIdBuilder,
            ITechnicalIdFactory technicalIdFactory)
        {
            _eventGroup = eventGroup;
            _action = action;
            _data = Guard.EnsureArgumentIsNotNull(data);
            _statisticsController = Guard.EnsureArgumentIsNotNull(statisticsController);
            _technicalIdBuilder = Guard.EnsureArgumentIsNotNull(technicalIdBuilder);
            _technicalIdFactory = Guard.EnsureArgumentIsNotNull(technicalIdFactory);
            Tracer = ComponentTracer.Get(CoreTraceComponents.UiEventStatistics, this);
        }

        private ComponentTracer Tracer { get; }

        [NotNull]
        public UiEventBuilder SetGroup(EventGroup group)
        {
            _eventGroup = group;
            return this;
        }

        [NotNull]
        public UiEventBuilder SetAction(EventAction action)
        {
            _action = action;
            return this;
        }

        [NotNull]
        public UiEventBuilder SetData(UiStatisticsData data)
        {
            _data = Guard.EnsureArgumentIsNotNull(data);
            return this;
        }

        [NotNull]
        public UiEventBuilder SetFeature(UiStatisticsFeature feature)
        {
            _feature = feature;
            return this;
        }

        [NotNull]
        public UiEventBuilder SetViewModel([NotNull] object viewModel)
        {
            _viewModel = Guard.EnsureArgumentIsNotNull(viewModel);
            return this;
        }

        [NotNull]
        public UiEventBuilder SetClickInfo([NotNull] ClickInfo clickInfo)
        {
            _clickInfo = Guard.EnsureArgumentIsNotNull(clickInfo);
            return this;
        }

        [NotNull]
        public UiEventBuilder ConfigureTechIdBuilder(Action<TechnicalIdBuilder> configureBuilder)
        {
            // A null delegate is accepted and leaves the builder as it was. The configuration is
            // applied right away, before Build gives the view model's modifiers their turn.
            configureBuilder?.Invoke(_technicalIdBuilder);
            return this;
        }

        [NotNull]
        public UiEventBuilder SetIpmAction([NotNull] string ipmAction)
        {
            _ipmAction = Guard.EnsureArgumentIsNotNull(ipmAction);
            return this;
        }

        [NotNull]
        public UiEventBuilder ConfigureSettings(UiSettings settings)
        {
            _settings = settings;
            return this;
        }

        /// <summary>
        /// Converting a null builder gives a null event. Each conversion calls Build again, which
        /// reruns the modifiers and rewrites the identifiers on the same data object.
        /// </summary>
        public static implicit operator UiEvent(UiEventBuilder builder)
        {
            return builder?.Build();
        }

        private UiEvent Build()
        {
            RunUiEventModificator();
            FillCommonDataFields();
            // The event's view model prefers the clicked one, so for clicks _viewModel is used
            // only when the click info has none.
            return new UiEvent
            {
                Group = _eventGroup,
                Action = _action,
                Data = _data,
                Feature = _feature,
                Settings = _settings,
                Source = new UiEventSource
                {
                    ViewModel = _clickInfo?.ViewModel ?? _viewModel
                }
            };
        }

        private void RunUiEventModificator()
        {
            // At most one branch runs, checked in order: navigation is decided by the action,
            // clicks by the group, IPM by the action. For example, a Click-group event whose
            // action is still None counts as navigation, and the click modifiers do not run.
            if (_action.IsNavigationEvent())
            {
                // event for "As" funnel (ProductWindowShown/ContentWindowShown/WizardWindowShown)
                (_viewModel as IUiEventModifierForShown)?.ModifyWindowShownEvent(this);
                (_viewModel as IUiEventModifier)?.ModifyEvent(this);
                return;
            }

            if (_eventGroup.IsClickEvent())
            {
                // Command-click modification needs both a modifier view model and click info that
                // is a CommandInfo. The general click and event modifiers then run in that order,
                // each able to override what the one before it set.
                var viewModelAsCommandModifier = _clickInfo?.ViewModel as IUiEventModifierForCommandClick;
                if (viewModelAsCommandModifier != null && _clickInfo is CommandInfo command)
                    viewModelAsCommandModifier.ModifyCommandClickEvent(command, this);
                (_clickInfo?.ViewModel as IUiEventModifierForClick)?.ModifyClickEvent(this);
                (_clickInfo?.ViewModel as IUiEventModifier)?.ModifyEvent(this);
                return;
            }

            if (_action.IsIpmActionEvent())
            {
                // For IPM events, SetIpmAction must be called before conversion, because the
                // action string is passed to the modifier.
                Guard.IsNotNull(_ipmAction);
                (_viewModel as IIpmActionEventModifier)?.ModifyIpmActionEvent(_ipmAction, this);
            }
        }

        private void FillCommonDataFields()
        {
            // Click info takes precedence: when it is set, neither _viewModel nor the configured
            // technical id builder is used for the data ids.
            if (_clickInfo != null)
            {
                ApplyCommandInfoToEventData(_data, _clickInfo);
            }
            else
            {
                ApplyViewModelInfoToEventData(_data, _viewModel, _technicalIdBuilder);
            }
        }

        private void ApplyViewModelInfoToEventData(UiStatisticsData data, [NotNull] object viewModel,
            TechnicalIdBuilder technicalIdBuilder) => ApplyTechnicalIdToEventData(
            data,
            _technicalIdFactory.CreateViewModelTechnicalId(viewModel, technicalIdBuilder));

        private void ApplyCommandInfoToEventData([NotNull] UiStatisticsData data,
            [NotNull] ClickInfo clickInfo)
        {
            string commandTechnicalId = _technicalIdFactory.CreateCommandTechnicalId(clickInfo);
            ApplyTechnicalIdToEventData(data, commandTechnicalId);

            string viewModelTechId = _technicalIdFactory.CreateViewModelTechnicalId(clickInfo.ViewModel);
            ApplyCommandOwnerTechnicalId(data, viewModelTechId);
        }

        /// <summary>
        /// Data that is not UiStatisticsDataWithId is left untouched. A scenario already set on the
        /// data, whether by the caller or by a modifier, wins over the one looked up from the
        /// technical id.
        /// </summary>
        private void ApplyTechnicalIdToEventData(UiStatisticsData data, string technicalId)
        {
            if (data is UiStatisticsDataWithId dataWithId)
            {
                Guard.ArgumentIsNotNullOrEmpty(technicalId, $"TechnicalId for data {data.GetType()} is null or empty");

                dataWithId.TechnicalIdentifier = technicalId;
                var (businessId, scenario) = _statisticsController.GetBusinessIdentifierAndScenario(technicalId);
                dataWithId.BusinessIdentifier = businessId;

                if (string.IsNullOrEmpty(dataWithId.Scenario))
                {
                    dataWithId.Scenario = scenario;
                }
            }
        }

        private void ApplyCommandOwnerTechnicalId(UiStatisticsData data, string ownerTechId)
        {
            // Only WindowElementActionData gets an owner id. An existing WindowBusinessIdentifier
            // is kept, so the lookup and its non-empty guard apply only while the identifier is
            // empty.
            if (data is WindowElementActionData elementActionData)
            {
                if (string.IsNullOrEmpty(elementActionData.WindowBusinessIdentifier))
                {
                    Guard.ArgumentIsNotNullOrEmpty(ownerTechId,
                        $"CommandOwnerTechnicalId for data {data.GetType()} is null or empty");
                    elementActionData.WindowBusinessIdentifier = _statisticsController.GetBusinessIdentifier(ownerTechId);
                }
            }
        }
    }
}
