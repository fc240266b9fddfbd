/*
 * Routes UI events to one of two statistics sinks and can also record events that carry
 * UiStatisticsDataWithId into local XML fragment files. Send first runs the registered
 * preprocessors over the event and resolves a session id. Then, unless the event is ignored, it
 * asks CanSend whether the send mode or the controller's enabled identifiers allow it. Allowed
 * events whose business identifier the A/B sender recognises go synchronously to that sender. The
 * rest go on a task to a per-feature IUiStatisticsControl, which is created once through the
 * optional factory and then cached. When KL_LOG_STEVSET is "yes", each identified event is
 * appended to the exists or the missing file depending on whether it was sent.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Shared.Statistics.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Visuals.Statistic;
using NorveVia.UI.Common.Statistic.UiEventStatistics.Ab;
using NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId;
using ISessionIdLogic = NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId.ISessionIdLogic;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    public sealed class UiEventSender : IUiEventSender
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UiEventStatistics);
        private const string MissingStevsetPath = @"c:\Temp\missing_stevset.xml";
        private const string StevsetExistsPath = @"c:\Temp\stevset_exists.xml";
        /// <summary>
        /// Read once in the constructor, and only the exact ordinal string "yes" enables it, so
        /// later changes to the environment do not affect this instance.
        /// </summary>
        private readonly bool _needToLogStevset;
        private readonly IUiEventStatisticsController _statisticsController;
        private readonly OptionalService<IFeatureUsageControlFactory> _featureUsageControlFactory;
        private readonly IAbTestStatisticSender _abTestStatisticSender;
        /// <summary>
        /// Lazy, so the session logic is built only when the first event arrives without a view
        /// session id.
        /// </summary>
        private readonly Lazy<ISessionIdLogic> _sessionIdLogic;
        private readonly IDefaultUiEventStatistics _defaultUiEventStatistics;
        private readonly IUiEventSendModeProvider _uiEventSendModeProvider;

        public UiEventSender(
            IUiEventStatisticsController statisticsController,
            OptionalService<IFeatureUsageControlFactory> featureUsageControlFactory,
            IAbTestStatisticSender abTestStatisticSender,
            Lazy<ISessionIdLogic> sessionIdLogic,
            IUiEventSendModeProvider uiEventSendModeProvider,
            IDefaultUiEventStatistics defaultUiEventStatistics)
        {
            _statisticsController = Guard.EnsureArgumentIsNotNull(statisticsController);
            _featureUsageControlFactory = Guard.EnsureArgumentIsNotNull(featureUsageControlFactory);
            _abTestStatisticSender = Guard.EnsureArgumentIsNotNull(abTestStatisticSender);
            _sessionIdLogic = Guard.EnsureArgumentIsNotNull(sessionIdLogic);
            _uiEventSendModeProvider = uiEventSendModeProvider;
            _defaultUiEventStatistics = defaultUiEventStatistics;

            _needToLogStevset = Environment.GetEnvironmentVariable("KL_LOG_STEVSET") == "yes";
            
            var needToLogStevsetResult = _needToLogStevset ? "enabled" : "disabled";
            Trace.TraceInformation($"stevset.xml logging {needToLogStevsetResult}");

            if (_needToLogStevset)
            {
                // GetDirectoryName yields c:\Temp, and CreateDirectory does nothing if it already
                // exists, so the later appends have a folder in which to create their files.
                Directory.CreateDirectory(Path.GetDirectoryName(MissingStevsetPath));

                // Appending an empty string leaves an existing file's content unchanged and
                // creates nothing when the file is absent. Entries keep accumulating across runs
                // because nothing here truncates either file.
                if (File.Exists(MissingStevsetPath))
                    File.AppendAllText(MissingStevsetPath, "");

                if (File.Exists(StevsetExistsPath))
                    File.AppendAllText(StevsetExistsPath, "");
            }
        }

        /// <summary>
        /// Keyed by the resolved feature string from GetUiStatisticsFeature. A null result is
        /// stored too, so a feature whose control could not be created is not retried for the life
        /// of this sender.
        /// </summary>
        private readonly ConcurrentDictionary<string, IUiStatisticsControl> _uiStatisticsControls = new ();
        /// <summary>
        /// Run in registration order on every Send. A preprocessor registered twice runs twice, and
        /// Unregister removes only one occurrence.
        /// </summary>
        private readonly List<IUiEventStatisticsPreprocessor> _statisticsPreprocessors = new();
        
        public void RegisterStatisticsPreprocessor(IUiEventStatisticsPreprocessor statisticsPreprocessor)
        {
            Guard.ArgumentIsNotNull(statisticsPreprocessor);
            _statisticsPreprocessors.Add(statisticsPreprocessor);
        }

        public void UnregisterStatisticsPreprocessor(IUiEventStatisticsPreprocessor statisticsPreprocessor)
        {
            Guard.ArgumentIsNotNull(statisticsPreprocessor);
            // List.Remove returns false when the instance is absent, and that result is what the
            // assertion checks.
            Guard.Assert(_statisticsPreprocessors.Remove(statisticsPreprocessor), 
                "Unable to unregister statistics preprocessor since it's not registered");
        }

        public void Send(UiEvent uiEvent, Guid? viewSessionId, bool isIgnored)
        {
            // Preprocessing and session-id resolution also run for ignored events, so the session
            // logic can still react to a click or navigation that is never reported.
            PreprocessEvent(uiEvent);
            if (!isIgnored)
            {
                // Only events that will be reported must satisfy the invariant.
                CheckInvariants(uiEvent, viewSessionId);
            }

            var sessionId = ProcessSessionId(uiEvent, viewSessionId);

            // For ignored events the && short-circuits, so the private Send never runs and result
            // stays false.
            bool result = !isIgnored && Send(uiEvent, sessionId);
            // Plain UiStatisticsData ends the call here whether or not it was sent, because only
            // identified data is logged.
            if (uiEvent.Data is not UiStatisticsDataWithId dataWithId)
                return;

#pragma warning disable CA1416 // Validate platform compatibility
            if (_needToLogStevset)
            {
                // True goes to the exists file. False covers both ignored events and events
                // rejected by CanSend, and goes to the missing file.
                if (result)
                    LogExistsStevsetItem(dataWithId.GetType(), dataWithId.TechnicalIdentifier, dataWithId.BusinessIdentifier, uiEvent, uiEvent.Source.ViewModel);
                else
                    LogMissingStevsetItem(dataWithId.GetType(), dataWithId.TechnicalIdentifier, uiEvent, uiEvent.Source.ViewModel, isIgnored);
            }
#pragma warning restore CA1416 // Validate platform compatibility
        }

        /// <summary>
        /// A non-ignored navigation action in the GarratraWindow group that arrives with a view
        /// session id must carry ProductWindowShownData, which is enforced through Guard.
        /// </summary>
        private void CheckInvariants(UiEvent uiEvent, Guid? viewSessionId)
        {
            if (viewSessionId is not null && 
                    uiEvent.Action.IsNavigationEvent() &&
                    uiEvent.Group == EventGroup.GarratraWindow)
            {
                Guard.IsInstanceOfType<ProductWindowShownData>(uiEvent.Data);
            }
        }

        /// <summary>
        /// An explicit view session id wins and leaves the session logic untouched. Otherwise
        /// click-group or IPM-action events, then navigation actions, go to their manual handlers,
        /// and anything else reuses the current id. For example, a navigation event with
        /// viewSessionId null goes to HandleManualNavigationEvent, while the same event with a
        /// value just returns that value.
        /// </summary>
        private Guid ProcessSessionId(UiEvent uiEvent, Guid? viewSessionId)
        {
            if (viewSessionId.HasValue)
            {
                return viewSessionId.Value;
            }

            if (uiEvent.Group.IsClickEvent() || uiEvent.Action.IsIpmActionEvent())
            {
                return _sessionIdLogic.Value.HandleManualClickEvent();
            }
            
            if (uiEvent.Action.IsNavigationEvent())
            {
                return _sessionIdLogic.Value.HandleManualNavigationEvent(uiEvent);
            }

            return _sessionIdLogic.Value.GetCurrentSessionId();
        }

        /// <summary>
        /// Returns true once the event is dispatched. On the UI statistics path the write happens
        /// later on a task, so true does not mean a control accepted it.
        /// </summary>
        private bool Send(UiEvent uiEvent, Guid sessionId)
        {
            Guard.ArgumentIsNotNull(uiEvent);
            Guard.ArgumentIsNotNull(uiEvent.Data);

            if (CanSend(uiEvent.Data))
            {
                var businessIdentifier = GetBusinessIdentifier(uiEvent.Data);
                Trace.TraceDebug($"BusinessIdentifier: {businessIdentifier}");
                
                if (_abTestStatisticSender.IsAb(businessIdentifier))
                {
                    // Reached only when IsAb accepts a null or empty identifier. A fresh GUID is
                    // then generated, and it appears only in the trace line, since WriteEvent does
                    // not take the identifier.
                    businessIdentifier = string.IsNullOrEmpty(businessIdentifier) ? Guid.NewGuid().ToString() : businessIdentifier;
                    SendToAbTest(uiEvent, businessIdentifier, sessionId);
                }
                else
                {
                    SendToUiStatistics(uiEvent, businessIdentifier, sessionId);
                }

                return true;
            }

            TraceFilteredOutEvent(uiEvent, sessionId);
            return false;
        }

        private void PreprocessEvent(UiEvent uiEvent)
        {
            foreach (var statisticsPreprocessor in _statisticsPreprocessors)
            {
                statisticsPreprocessor.Preprocess(uiEvent);
            }
        }

        private void TraceSentEvent(UiEvent uiEvent, string eventTarget, string businessIdentifier, Guid sessionId)
        {
            Trace.TraceInformation($"Send '{eventTarget}': " +
                                        $"eventGroup: {uiEvent.Group}; " +
                                        $"eventAction: {uiEvent.Action}; " +
                                        $"feature: {GetUiStatisticsFeature(uiEvent)}; " +
                                        $"sessionId: {sessionId}; " +
                                        $"data: {uiEvent.Data.Dump()}. " +
                                        $"BusinessId: {businessIdentifier}");
        }

        private void TraceFilteredOutEvent(UiEvent uiEvent, Guid sessionId)
        {
            Trace.TraceDebug($"Filter out 'uiEventStatistics': " +
                                  $"eventGroup: {uiEvent.Group}; " +
                                  $"eventAction: {uiEvent.Action}; " +
                                  $"feature: {GetUiStatisticsFeature(uiEvent)}; " +
                                  $"sessionId: {sessionId}; " +
                                  $"data: {uiEvent.Data.Dump()}");
        }

        /// <summary>
        /// The body runs on a task started by Task.Factory.StartNew, so control creation,
        /// AddUiStatistic and the trace all happen after Send returns, and the caller does not
        /// observe exceptions thrown inside. When no control exists for the feature, the event is
        /// dropped without a trace.
        /// </summary>
        private void SendToUiStatistics(UiEvent uiEvent, string businessIdentifier, Guid sessionId)
        {
            Task.Factory.StartNew(() =>
            {
                if (GetUiStatisticsControl(GetUiStatisticsFeature(uiEvent)) is { } uiStatisticsControl)
                {
                    uiStatisticsControl.AddUiStatistic(uiEvent.Group, uiEvent.Action, sessionId.ToString(), uiEvent.Data);

                    TraceSentEvent(uiEvent, "uiEventStatistics", businessIdentifier, sessionId);
                }
            });
        }

        /// <summary>
        /// Three-level fallback compared as enum name strings: the controller's mapping for the
        /// event, then the event's own Feature, then the default. For example, if the controller
        /// returns "None" and uiEvent.Feature is None, the default feature's name is returned.
        /// </summary>
        private string GetUiStatisticsFeature(UiEvent uiEvent)
        {
            var stevsetFeature = _statisticsController.GetFeatureNameByTechnicalIdentifier(uiEvent);
            
            if (stevsetFeature != UiStatisticsFeature.None.ToString("g"))
            {
                return stevsetFeature;
            }
            
            // в стевсете не указан, используем из контекста
            if (uiEvent.Feature != UiStatisticsFeature.None)
            {
                return uiEvent.Feature.ToString("g");
            }
            
            // берём по умолчанию
            return _defaultUiEventStatistics.Feature.ToString("g");
        }
         
        /// <summary>
        /// True only when both the controller feature and the event feature are set, the data is
        /// UiStatisticsDataWithId, the view model type has UiEventStatisticsAttribute, and the two
        /// names differ.
        /// </summary>
        private bool IsAmbiguousFeatureName(string stevsetFeature, UiEvent uiEvent)
        {
            if (stevsetFeature == UiStatisticsFeature.None.ToString("g"))
            {
                return false;
            }
            if (uiEvent.Feature == UiStatisticsFeature.None)
            {
                return false;
            }

            if (uiEvent.Data is not UiStatisticsDataWithId || uiEvent.Source.ViewModel is null)
            {
                return false;
            }
                
            var modelType = uiEvent.Source.ViewModel.GetType();
            if (Attribute.GetCustomAttribute(modelType, typeof(UiEventStatisticsAttribute)) is UiEventStatisticsAttribute)
            {
                return stevsetFeature != uiEvent.Feature.ToString("g");
            }
            
            return false;
        }

        private void SendToAbTest(UiEvent uiEvent, string businessIdentifier, Guid sessionId)
        {
            _abTestStatisticSender.WriteEvent(uiEvent.Group, uiEvent.Action, uiEvent.Data);

            TraceSentEvent(uiEvent, "abEventStatistics", businessIdentifier, sessionId);
        }

        /// <summary>
        /// SendAllEvents bypasses the identifier check. Otherwise data without an identifier always
        /// passes, and only identified data needs the controller to report it enabled.
        /// </summary>
        private bool CanSend(UiStatisticsData data)
        {
            var sendMode = _uiEventSendModeProvider.GetSendMode();
            
            if (sendMode.HasFlag(UiEventSendMode.SendAllEvents))
            {
                Trace.TraceInformation($"Can send event because SendMode = {sendMode}");
                return true;
            }
            
            string? businessIdentifier = GetBusinessIdentifier(data);
            
            return (businessIdentifier is null) || _statisticsController.IsIdentifierEnabled(businessIdentifier);
        }

        private IUiStatisticsControl? GetUiStatisticsControl(string feature)
        {
            // GetOrAdd runs the factory only for a feature not yet cached. On concurrent first
            // calls it may run more than once, and only one result is kept.
            return _uiStatisticsControls.GetOrAdd(feature, statisticsFeature =>
            {
                Guard.IsNotNull(statisticsFeature, $"The argument {statisticsFeature} must have a value corresponding to the single {nameof(UiStatisticsFeature)} enum field. Current value is '{statisticsFeature}'.");

                UiStatisticsFeatureNameAttribute? featureNameAttribute = null;
                // When the string names an enum member, that member's
                // UiStatisticsFeatureNameAttribute Name, if present, is what gets passed to the
                // factory. Strings that match no member are passed unchanged.
                if (Enum.TryParse<UiStatisticsFeature>(statisticsFeature, out _))
                {
                    var featureField = typeof(UiStatisticsFeature).GetField(statisticsFeature);
                    featureNameAttribute = featureField.GetCustomAttribute<UiStatisticsFeatureNameAttribute>();
                }
                
                var newFeature = featureNameAttribute?.Name ?? statisticsFeature;
                
                Trace.TraceInformation($"CreateUiStatisticsControl value='{newFeature}' {nameof(statisticsFeature)}={statisticsFeature}");
                // Returning null stores null for this feature, so a factory that becomes available
                // later is never used for it.
                if (!_featureUsageControlFactory.IsAvailable)
                {
                    return null;
                }

                IUiStatisticsControl? createdUiStatisticsControl = null;
                ResultCode result =
                    _featureUsageControlFactory.ServiceInstance.CreateUiStatisticsControl(newFeature,
                        out createdUiStatisticsControl);
                // A failed creation is also cached as null, and its error is traced only on this
                // first attempt.
                if (result != ResultCode.sOk)
                {
                    Trace.TraceError($"Unable to get {nameof(IUiStatisticsControl)} for feature {statisticsFeature}; error: {result}");
                    return null;
                }

                return createdUiStatisticsControl;
            });
        }
        
        /// <summary>
        /// Null both for data that is not UiStatisticsDataWithId and for identified data whose
        /// BusinessIdentifier is null.
        /// </summary>
        private static string? GetBusinessIdentifier(UiStatisticsData data)
        {
            return (data as UiStatisticsDataWithId)?.BusinessIdentifier;
        }

        /// <summary>
        /// Appends one XML item fragment, not a whole document. The scenario and featureName
        /// elements appear only when non-empty, and the view model's enum property values go into
        /// an XML comment.
        /// </summary>
        private void LogExistsStevsetItem(Type type, string technicalIdentifier, string? businessIdentifier, UiEvent uiEventContext, object? viewModel)
        {
            var businessIdentifierAndScenario = _statisticsController.GetBusinessIdentifierAndScenario(technicalIdentifier);
            var scenario = businessIdentifierAndScenario.scenario;
            string saveScenario = string.IsNullOrEmpty(scenario) ? "" : "    <scenario>" + scenario + "</scenario>\r\n";
            
            var featureFromEvent = GetUiStatisticsFeature(uiEventContext);
            
            var saveFeatureFromEvent = (string.IsNullOrEmpty(featureFromEvent)) ? "" : "    <featureName>" + featureFromEvent + "</featureName>\r\n";  

            File.AppendAllText(StevsetExistsPath, 
                    "\u00A0\u00A0\u00A0\u00A0<item>\n" +
                    $"\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0<!-- UiStatisticsFeature.{uiEventContext.Feature} Data is {type.Name} Action={uiEventContext.Action} Group={uiEventContext.Group}\u00A0{DependencyObjectInfoProvider.GetEnumPropertiesValues(viewModel)}-->\n" +
                    $"\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0<technicalIdentifier>{technicalIdentifier}</technicalIdentifier>\n" +
                    $"\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0<businessIdentifier>{businessIdentifier}</businessIdentifier>\n" +
                    $"{saveFeatureFromEvent}{saveScenario}\u00A0\u00A0\u00A0\u00A0</item>\n"
                    );
        }
        /// <summary>
        /// Same item shape as the exists log, but businessIdentifier is written as ???. The
        /// featureName element always appears, holding &lt;???&gt; when the feature resolves empty,
        /// and ignored events get an Ignored tag inside the XML comment.
        /// </summary>
        private void LogMissingStevsetItem(Type type, string technicalIdentifier, UiEvent uiEventContext, object? viewModel, bool isIgnored)
        {
            var ignored = isIgnored ? " Ignored "  : null;

            var feature = GetUiStatisticsFeature(uiEventContext);

            var stfeature = (!string.IsNullOrEmpty(feature))
                           ? feature
                           : "<???>";
            
            File.AppendAllText(MissingStevsetPath, 
                "\u00A0\u00A0\u00A0\u00A0<item>\n" +
                $"\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0<!--\u00A0UiStatisticsFeature.{uiEventContext.Feature}\u00A0Data\u00A0is\u00A0{type.Name}\u00A0Action={uiEventContext.Action}\u00A0Group={uiEventContext.Group}{ignored}\u00A0{DependencyObjectInfoProvider.GetEnumPropertiesValues(viewModel)}\u00A0-->\n" +
                $"\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0<technicalIdentifier>{technicalIdentifier}</technicalIdentifier>\n" +
                "\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0<businessIdentifier>???</businessIdentifier>\n" +
                $"        <featureName>{stfeature}</featureName>\r\n" +
                "\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0<scenario><funnel></scenario>\n" +
                "\u00A0\u00A0\u00A0\u00A0</item>\n"
            );
        }
    }
}
