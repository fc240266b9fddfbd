/*
 * Backs the mail antivirus balloon. At construction it maps the detected object's type to a
 * display group and copies the result, then offers a command that opens the mail monitoring
 * reports. Unlike most sibling balloon view models, DetectGroup and Result are captured once in
 * the constructor instead of being read from Data on each access.
 */
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.MailAv;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.Threats;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Balloons.ViewModel.TaskBalloons
{
    public class MailAvBalloonViewModel : BalloonNotificationViewModel<MailMessageProcessedBalloon>
    {
        public MailAvBalloonViewModel(
            BalloonNotification notification,
            ViewNavigator viewNavigator)
            : base(notification)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            // Data must already be available from the base constructor at this point, because the
            // group and the result are read once and never refreshed.
            DetectGroup = GetDetectGroup(Data.DetectType);
            Result = Data.Result;

            NavigateToMailAvReports = new DelegateCommand(
                () => viewNavigator.ShowDetailedReports(EventsPaneType.MailMonitoring));
        }

        public Result Result { get; private set; }

        public MailAvDetectGroup DetectGroup { get; private set; }

        public ICommand NavigateToMailAvReports { get; private set; }

        /// <summary>
        /// Public and static, so the mapping can be used without an instance. Virware, Malware and
        /// Unknown all fall into Malware. Disinfping, Verdict and Urlcmp share DangerousContent.
        /// Any DetectType value outside the listed cases, such as a raw cast of an unlisted number,
        /// falls to UnknownSoftware.
        /// </summary>
        public static MailAvDetectGroup GetDetectGroup(DetectType detectType)
        {
            switch (detectType)
            {
                case DetectType.Virware:
                    return MailAvDetectGroup.Malware;
                case DetectType.Malware:
                    return MailAvDetectGroup.Malware;
                case DetectType.Adware:
                    return MailAvDetectGroup.Adware;
                case DetectType.Pornware:
                    return MailAvDetectGroup.Pornware;
                case DetectType.Riskware:
                    return MailAvDetectGroup.Riskware;
                case DetectType.KsnDetect:
                    return MailAvDetectGroup.KsnDetect;
                case DetectType.Disinfping:
                case DetectType.Verdict:
                case DetectType.Urlcmp:
                    return MailAvDetectGroup.DangerousContent;
                case DetectType.Encrypted:
                    return MailAvDetectGroup.PasswordProtected;
                // Unknown is grouped with Malware, not with the UnknownSoftware default below.
                case DetectType.Unknown:
                    return MailAvDetectGroup.Malware;
                default:
                    return MailAvDetectGroup.UnknownSoftware;
            }
        }
    }
}
