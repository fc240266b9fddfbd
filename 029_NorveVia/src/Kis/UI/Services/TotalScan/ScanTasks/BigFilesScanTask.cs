/*
 * Turns the big-files registry's last scan result into a total-scan state and keeps a minimum file
 * size in step with the big-files settings. The state update acts only when results were not reset
 * and Progress has reached 1. It then reads the registry's data status and total result. The
 * constructor reads the settings once and subscribes to their Changed event. MinimumSearchSize is
 * then refreshed from FileSizeLimit, and MinimumSearchSizeChanged is raised, whenever State is
 * neither InProgress nor Warning.
 */
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks
{
	/// <summary>
	/// Big-files check. It reports Warning when the last completed scan found files, and Success
	/// when there is no data, no result or nothing found.
	/// </summary>
	public sealed class BigFilesScanTask : TotalScanFilesTaskBase
	{
		private readonly ILargeFilesRegistry _largeFilesRegistry;
		private readonly BigFilesScanTaskSettings _bigFilesScanTaskSettings;

		/// <summary>
		/// Initialized with an empty handler so it can be invoked without a null check, even when
		/// nothing has subscribed.
		/// </summary>
		public event Action MinimumSearchSizeChanged = () => { };

		public BigFilesScanTask(
			ScanTaskFactory scanTaskFactory,
			ILargeFilesRegistry largeFilesRegistry,
			ISettingsManager settingsManager,
			IProductFeaturesProvider productFeaturesProvider,
			ITileVisibilityProviderFactory tileVisibilityProviderFactory)
			: base(
				  Guard.EnsureArgumentIsNotNull(scanTaskFactory).GetOrCreateBigFilesScanTask(),
				  TotalScanTaskType.BigFiles,
				  FeatureId.LargeFilesCleaner,
				  FeatureCardTileType.BigFiles,
				  productFeaturesProvider,
				  tileVisibilityProviderFactory)
		{
			Guard.ArgumentIsNotNull(settingsManager);

			_largeFilesRegistry = Guard.EnsureArgumentIsNotNull(largeFilesRegistry);

			// The settings object is kept so that later Changed events read fresh values from the
			// same instance through GetSettings.
			_bigFilesScanTaskSettings = settingsManager.BigFilesScanTaskSettings;
			_bigFilesScanTaskSettings.Changed += OnSettingsChanged;

			// Sets the initial value under the same state check that later settings changes go
			// through.
			UpdateMinimumSearchSize();
		}

		/// <summary>
		/// Set only after a total result has been read. The early returns below leave the previous
		/// value in place.
		/// </summary>
		public override bool AllFilesIgnored { get; set; }

		public ulong MinimumSearchSize { get; private set; }

		#region TotalScanFilesTaskBase

		public override void UpdateFinishedStateAccordingToFilesInfo()
		{
			if (ResultsWereReset)
			{
				_tracer.TraceWarning($"{TaskType} scan results were reset, skip updating finished state");
				return;
			}

			// Progress below 1 means the scan has not completed. For example, 0.5 returns here and
			// leaves State unchanged.
			if (Progress < 1)
			{
				_tracer.TraceWarning($"{TaskType} scan is not finished, skip updating finished state");
				return;
			}

			_largeFilesRegistry.GetScanDataStatus(out bool validDataFound, out _);

			if (!validDataFound)
			{
				_tracer.TraceInformation($"{TaskType} scan has no data");
				State = ScanTaskState.Success;
				return;
			}

			TotalLargeFilesScanResult result = _largeFilesRegistry.GetTotalScanResult();
			if (result is null)
			{
				_tracer.TraceInformation($"{TaskType} scan has no scan result");
				State = ScanTaskState.Success;
				return;
			}

			bool filesWithProblemExist = result.FilesCount != 0;
			uint ignoredFilesCount = result.IgnoredFilesCount;
			// True only when nothing needs handling but some files were ignored. FilesCount 0 with
			// IgnoredFilesCount 3 gives true, while FilesCount 2 gives false whatever the ignored
			// count.
			AllFilesIgnored = !filesWithProblemExist && ignoredFilesCount != 0;
			_tracer.TraceInformation($"{TaskType} scan has results: {filesWithProblemExist} (HadFilesToProcess={HadFilesToProcess})");
			// OR-assignment, so this method never clears the flag. Once a run finds files, it
			// stays true through later runs that find none.
			HadFilesToProcess |= filesWithProblemExist;
			State = filesWithProblemExist ? ScanTaskState.Warning : ScanTaskState.Success;
		}

		#endregion TotalScanFilesTaskBase

		private void OnSettingsChanged(object sender, EventArgs e)
		{
			UpdateMinimumSearchSize();
		}

		private void UpdateMinimumSearchSize()
		{
			// Not updated while InProgress or Warning. A settings change made then is not applied
			// until a later Changed event arrives in another state.
			if (!State.In(ScanTaskState.InProgress, ScanTaskState.Warning))
			{
				MinimumSearchSize = _bigFilesScanTaskSettings.GetSettings().FileSizeLimit;
				MinimumSearchSizeChanged();
			}
		}
	}
}
