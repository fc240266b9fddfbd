/*
 * Turns the duplicate-files registry's last scan result into a total-scan state. The underlying
 * scan task comes from the shared scan task factory, and the check is tied to the same feature
 * identifier as the big-files check, with its own tile type. The state update acts only when
 * results were not reset and Progress has reached 1. It then checks the registry's data status
 * before reading its total result.
 */
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks
{
	/// <summary>
	/// Duplicate-files check. Only DuplicatesCount decides Warning, and this class never sets
	/// AllFilesIgnored, so it stays false.
	/// </summary>
	public sealed class DuplicateFilesScanTask : TotalScanFilesTaskBase
	{
		private readonly IDuplicateFilesRegistry _duplicateFilesRegistry;

		public override bool AllFilesIgnored { get; set; } = false;

		public DuplicateFilesScanTask(
			ScanTaskFactory scanTaskFactory,
			IDuplicateFilesRegistry duplicateFilesRegistry,
			IProductFeaturesProvider productFeaturesProvider,
			ITileVisibilityProviderFactory tileVisibilityProviderFactory)
			: base(
				  Guard.EnsureArgumentIsNotNull(scanTaskFactory).GetOrCreateDuplicateFilesScanTask(),
				  TotalScanTaskType.DuplicateFiles,
				  FeatureId.LargeFilesCleaner,
				  FeatureCardTileType.DuplicateFiles,
				  productFeaturesProvider,
				  tileVisibilityProviderFactory)
		{
			_duplicateFilesRegistry = Guard.EnsureArgumentIsNotNull(duplicateFilesRegistry);
		}

		#region TotalScanFilesTaskBase

		public override void UpdateFinishedStateAccordingToFilesInfo()
		{
			if (ResultsWereReset)
			{
				_tracer.TraceWarning($"{TaskType} scan results were reset, skip updating finished state");
				return;
			}

			// Example: Progress 0.9 returns here and keeps the current State.
			if (Progress < 1)
			{
				_tracer.TraceWarning($"{TaskType} scan is not finished, skip updating finished state");
				return;
			}

			// Only the validity flag is used. The second output is discarded.
			_duplicateFilesRegistry.GetScanDataStatus(out bool validDataFound, out _);

			// Missing data or a missing result counts as Success, not Warning.
			if (!validDataFound)
			{
				_tracer.TraceInformation($"{TaskType} scan has no data");
				State = ScanTaskState.Success;
				return;
			}

			TotalDuplicateFilesScanResult result = _duplicateFilesRegistry.GetTotalScanResult();
			if (result is null)
			{
				_tracer.TraceInformation($"{TaskType} scan has no scan result");
				State = ScanTaskState.Success;
				return;
			}

			// Any nonzero DuplicatesCount gives Warning.
			bool filesWithProblemExist = result.DuplicatesCount != 0;
			_tracer.TraceInformation($"{TaskType} scan has results: {filesWithProblemExist} (HadFilesToProcess={HadFilesToProcess})");
			// This method never clears the flag, so a later run with zero duplicates leaves it
			// true.
			HadFilesToProcess |= filesWithProblemExist;
			State = filesWithProblemExist ? ScanTaskState.Warning : ScanTaskState.Success;
		}

		#endregion TotalScanFilesTaskBase
	}
}
