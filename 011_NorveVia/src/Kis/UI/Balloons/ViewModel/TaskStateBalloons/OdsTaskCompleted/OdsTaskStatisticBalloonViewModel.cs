/*
 * Summarises a finished scan task for its completion balloon. Three commands lead to the scan
 * reports, the quarantine panel or the problem list. Four DigitCounter instances wrap the threat
 * totals through delegates that read Data. Computed properties classify the scan and decide
 * whether threats were acted on or only detected, and they are all recomputed from Data on each
 * read.
 */
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Scan.ViewModel.Common;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;
using System.Windows.Input;
using ReportingScanType = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ScanType;

namespace NorveVia.Kis.UI.Balloons.ViewModel.TaskStateBalloons.OdsTaskCompleted
{
    public class OdsTaskStatisticBalloonViewModel : BalloonNotificationViewModel<OdsScanTaskFinishedReport>
    {
        public OdsTaskStatisticBalloonViewModel(
            BalloonNotification balloonNotification,
            ViewNavigator viewNavigator)
            : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            NavigateToScanReports = new DelegateCommand(() => viewNavigator.ShowDetailedReports(EventsPaneType.Scan));
            NavigateToQuarantine = new DelegateCommand(() => viewNavigator.ShowQuarantinePanel(EmptyPurchaseScenario.Instance));
            NavigateToProblemList = new DelegateCommand(() => viewNavigator.ShowProblemList());

            // Each counter receives a delegate rather than a value, so DigitCounter reads the
            // count from Data itself. The uint totals are cast to int, so in an unchecked context
            // a total above int.MaxValue, for example 2,147,483,648, becomes negative.
            Deleted = new DigitCounter(() => (int)Data.ThreatsDeleted);
            Disinfected = new DigitCounter(() => (int)Data.ThreatsDisinfected);
            NotDisinfected = new DigitCounter(() => (int)Data.ThreatsNotDisinfected);
            Managed = new DigitCounter(() => (int)Data.ThreatsProcessed);
        }

        public ICommand NavigateToProblemList { get; }

        public ICommand NavigateToQuarantine { get; }

        public ICommand NavigateToScanReports { get; }

        /// <summary>
        /// Maps the reporting scan type to the balloon's scan kind. RemovableDrives maps straight
        /// to RemovableDriveCustomScan, and a Custom scan becomes the same when
        /// IsCustomRemovableDriveScan is set. Any other Custom scan splits on
        /// HasSingleScannedObjectName into SingleObjectCustomScan or ManyObjectsCustomScan, and
        /// every unlisted type becomes Other.
        /// </summary>
        public OdsTaskScanType ScanType
        {
            get
            {
                switch (Data.ScanType)
                {
                    case ReportingScanType.Full:
                        return OdsTaskScanType.FullScan;
                    case ReportingScanType.QScan:
                        return OdsTaskScanType.QuickScan;
                    case ReportingScanType.RemovableDrives:
                        return OdsTaskScanType.RemovableDriveCustomScan;
                    case ReportingScanType.Vulnerabilities:
                        return OdsTaskScanType.VulnerabilityScan;
                    case ReportingScanType.Custom:
                        if (Data.IsCustomRemovableDriveScan)
                            return OdsTaskScanType.RemovableDriveCustomScan;

                        return Data.HasSingleScannedObjectName
                            ? OdsTaskScanType.SingleObjectCustomScan
                            : OdsTaskScanType.ManyObjectsCustomScan;
                    default:
                        return OdsTaskScanType.Other;
                }
            }
        }

        /// <summary>
        /// A null, empty or whitespace-only path becomes None, so callers never receive a blank
        /// name; for example, a path of two spaces yields None.
        /// </summary>
        public Option<string> SingleScannedObjectName
        {
            get
            {
                var path = Data.SingleScannedObjectName;
                if (string.IsNullOrWhiteSpace(path))
                {
                    return Option.None<string>();
                }
                return Option.Some(path);
            }
        }

        /// <summary>
        /// The conditional binds last, so the test is (Managed.HasValue || Data.IsDetectOnly).
        /// BlockingCommand is chosen when either holds, and DetectionOnlyCommand only when both are
        /// false. HasValue depends on DigitCounter's own rule for the processed count.
        /// </summary>
        public ThreatProcessType ThreatProcessType =>
            Managed.HasValue
            || Data.IsDetectOnly
                ? ThreatProcessType.BlockingCommand
                : ThreatProcessType.DetectionOnlyCommand;

        /// <summary>
        /// True for any nonzero count; CloudObjectsSkipped is unsigned, so this is the same as a
        /// count greater than zero.
        /// </summary>
        public bool HasCloudObjectsSkipped => CloudObjectsSkipped != 0;

        public uint CloudObjectsSkipped => Data.CloudObjectsSkipped;

        public uint ScannedObjectsCount => Data.FilesScanned;

        public DigitCounter Deleted { get; private set; }

        public DigitCounter Disinfected { get; private set; }

        public DigitCounter NotDisinfected { get; private set; }

        public DigitCounter Managed { get; private set; }
    }
}
