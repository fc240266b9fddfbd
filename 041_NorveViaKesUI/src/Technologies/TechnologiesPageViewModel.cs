/*
 * Shows how many threats each detection technology has caught. The constructor reads one snapshot
 * from the injected statistics manager, copies its seven counters into read-only properties, and
 * creates a timer that re-reads the snapshot every five seconds. IActivationAware's Activate and
 * Deactivate start and stop that timer. Visibility flags are set once, also in the constructor:
 * five are always true, and the sandbox and cloud-sandbox flags depend on which product features
 * the feature provider reports as installed, each query being traced.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Product.Antimalware.Statistics;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;

namespace NorveVia.Kes.UI.Technologies
{
    public sealed class TechnologiesPageViewModel : BaseViewModel, IActivationAware
    {
        /// <summary>
        /// Refresh period in seconds, turned into the TimeSpan given to TimerFactory; the value 5
        /// means one statistics re-read every five seconds while the timer runs.
        /// </summary>
        private const int UpdateTimerIntervalSec = 5;

        private readonly IProductFeatureProvider _productFeatureProvider;
        private readonly ITimer                  _updateStatisticsTimer;

        private readonly IDetectionTechnologiesStatistics _detectionTechnologiesStatisticsManager;
        /// <summary>
        /// Holds the snapshot from the latest GetStatistics call; it is replaced on every refresh
        /// and read only inside UpdateStatistics.
        /// </summary>
        private          DetectionTechnologiesStatistics  _detectionTechnologiesStatistics;

        public TechnologiesPageViewModel(
            IDetectionTechnologiesStatistics detectionTechnologiesStatisticsManager,
            IProductFeatureProvider productFeatureProvider)
            : base("Settings")
        {
            // Both dependencies are checked first because the constructor uses them straight away,
            // in UpdateStatistics and SetVisibility.
            Guard.ArgumentIsNotNull(detectionTechnologiesStatisticsManager, nameof(detectionTechnologiesStatisticsManager));
            Guard.ArgumentIsNotNull(productFeatureProvider, nameof(productFeatureProvider));

            _detectionTechnologiesStatisticsManager = detectionTechnologiesStatisticsManager;
            _productFeatureProvider = productFeatureProvider;

            // The first read runs before the timer exists, so the counters already hold values
            // before any tick.
            UpdateStatistics();
            _updateStatisticsTimer = TimerFactory.CreateOnUi(UpdateStatistics,
                                                             TimeSpan.FromSeconds(UpdateTimerIntervalSec));
            // Visibility is computed only here, so a feature installed after construction is not
            // reflected by this instance.
            SetVisibility();
        }

        public ulong MachineLearningThreats   { get; private set; }
        public ulong ExpertAnalisysThreats    { get; private set; }
        public ulong NlpAnalisysThreats       { get; private set; }
        public ulong CloudAnalisysThreats     { get; private set; }
        public ulong BehaviourAnalisysThreats { get; private set; }
        public ulong SandBoxThreats           { get; private set; }
        public ulong CloudSandBoxThreats      { get; private set; }

        public bool IsMachineLearningThreatsVisible   { get; set; }
        public bool IsExpertAnalisysThreatsVisible    { get; set; }
        public bool IsNlpAnalisysThreatsVisible       { get; set; }
        public bool IsCloudAnalisysThreatsVisible  { get; set; }
        public bool IsBehaviourAnalisysThreatsVisible { get; set; }
        public bool IsSandBoxThreatsVisible           { get; set; }
        public bool IsCloudSandBoxVisible             { get; set; }

        /// <summary>
        /// Takes a fresh snapshot and copies each field into its property; the NLP counter is
        /// filled from AutomaticDetects and the behaviour counter from BehaviorDetects.
        /// </summary>
        private void UpdateStatistics()
        {
            _detectionTechnologiesStatistics = _detectionTechnologiesStatisticsManager.GetStatistics();
            MachineLearningThreats = _detectionTechnologiesStatistics.MachineLearningDetects;
            ExpertAnalisysThreats = _detectionTechnologiesStatistics.ExpertDetects;
            NlpAnalisysThreats = _detectionTechnologiesStatistics.AutomaticDetects;
            CloudAnalisysThreats = _detectionTechnologiesStatistics.CloudDetects;
            BehaviourAnalisysThreats = _detectionTechnologiesStatistics.BehaviorDetects;
            SandBoxThreats = _detectionTechnologiesStatistics.SandboxDetects;
            CloudSandBoxThreats = _detectionTechnologiesStatistics.CloudSandboxDetects;
        }

        private void SetVisibility()
        {
            IsMachineLearningThreatsVisible = true;
            IsExpertAnalisysThreatsVisible = true;
            IsNlpAnalisysThreatsVisible = true;
            IsCloudAnalisysThreatsVisible = true;
            IsBehaviourAnalisysThreatsVisible = true;

            // The sandbox counter depends on one feature, while the cloud-sandbox counter needs
            // either EDR feature; the || skips the second query and its trace line when the first
            // returns true.
            IsSandBoxThreatsVisible = IsProductFeatureInstalled(KesProductFeatures.SandboxFeature);
            IsCloudSandBoxVisible = IsProductFeatureInstalled(KesProductFeatures.EdrOptimumFeature)
                                    || IsProductFeatureInstalled(KesProductFeatures.EdrExpertCloudFeature);
        }

        #region IActivationAware implementation

        /// <summary>
        /// Starts the periodic refresh; Deactivate stops the same timer instance.
        /// </summary>
        public void Activate()
        {
            _updateStatisticsTimer.Start();
        }

        public void Deactivate()
        {
            _updateStatisticsTimer.Stop();
        }

        #endregion

        /// <summary>
        /// Queries the provider, writes one trace line saying whether the feature is available, and
        /// returns the provider's answer unchanged.
        /// </summary>
        private bool IsProductFeatureInstalled(string feature)
        {
            var isFeatureInstalled = _productFeatureProvider.IsProductFeatureInstalled(feature);
            if (isFeatureInstalled)
                Tracer.TraceInformation($"{feature} is available");
            else
                Tracer.TraceInformation($"{feature} is unavailable");

            return isFeatureInstalled;
        }
    }
}
