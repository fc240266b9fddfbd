using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ApplicationControl;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Toasts;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Toasts;

namespace NorveVia.Kis.UI.Balloons.Toasts.Builders
{
    /// <summary>
    /// Represents the builder of Application Control Toasts
    /// </summary>
    public sealed class HipsToastBuilder : ToastBuilderBase
    {
        /// <summary>
        /// Gets string key of application action processed balloon toast
        /// </summary>
        /// <param name="applicationActionProcessedBalloon">Application action processed balloon</param>
        /// <returns><see cref="Win10ToastData" /></returns>
        /// <exception cref="ArgumentNullException"><paramref name="applicationActionProcessedBalloon" /> is null</exception>
        public static Win10ToastData CreateApplicationActionProcessedToast(ApplicationActionProcessedBalloon applicationActionProcessedBalloon)
        {
            Guard.ArgumentIsNotNull(applicationActionProcessedBalloon);

            var applicationName = applicationActionProcessedBalloon.ApplicationName;
            var action = applicationActionProcessedBalloon.Action;
            // Start, camera and microphone actions have their own string keys. Every other action
            // uses the generic key and passes a localized action name as a second parameter set.
            return applicationActionProcessedBalloon.Action switch
            {
                ApplicationAction.StartProcess => CreateToastDataWithoutBody(
                    applicationActionProcessedBalloon.Result == Result.Allowed ? "ApplicationActionProcessed_StartAllowed" : "ApplicationActionProcessed_StartDenied",
                    ToastAction.ShowApplicationControlSettings,
                    GetApplicationNameParameter(applicationName),
                    split: false),
                ApplicationAction.OpenVideoCapturingDevice => CreateToastData(
                    applicationActionProcessedBalloon.Result == Result.Allowed ? "ApplicationActionProcessed_OpenVideoCameraAllowed" : "ApplicationActionProcessed_OpenVideoCameraDenied",
                    ToastAction.ShowApplicationControlSettings,
                    parameters: null,
                    GetApplicationNameParameter(applicationName),
                    split: false),
                ApplicationAction.OpenAudioCapturingDevice => CreateToastData(
                    applicationActionProcessedBalloon.Result == Result.Allowed ? "ApplicationActionProcessed_OpenAudioDeviceAllowed" : "ApplicationActionProcessed_OpenAudioDeviceDenied",
                    ToastAction.ShowApplicationControlSettings,
                    parameters: null,
                    GetApplicationNameParameter(applicationName),
                    split: false),
                _ => CreateToastData(
                    applicationActionProcessedBalloon.Result == Result.Allowed ? "ApplicationActionProcessed_ActionAllowed" : "ApplicationActionProcessed_ActionDenied",
                    ToastAction.ShowApplicationControlSettings,
                    GetApplicationNameParameter(applicationName),
                    GetActionParameter(action),
                    split: false)
            };
        }

        /// <summary>
        /// Gets string key of malware threat processed toast
        /// </summary>
        /// <param name="applicationControlMalwareProcessedBalloon">Application control malware processed balloon</param>
        /// <returns><see cref="Win10ToastData" /></returns>
        /// <exception cref="ArgumentNullException"><paramref name="applicationControlMalwareProcessedBalloon" /> is null</exception>
        public static Win10ToastData CreateMalwareProcessedToast(ApplicationControlMalwareProcessedBalloon applicationControlMalwareProcessedBalloon)
        {
            Guard.ArgumentIsNotNull(applicationControlMalwareProcessedBalloon);

            // Any result other than Cured is reported as deleted.
            return CreateToastDataWithoutBody(
                applicationControlMalwareProcessedBalloon.Result == MalwareProcessedResult.Cured ? "ApplicationControlMalwareCured" : "ApplicationControlMalwareDeleted",
                ToastAction.ShowApplicationControlSettings,
                GetApplicationNameParameter(applicationControlMalwareProcessedBalloon.ApplicationInformation.ApplicationName),
                split: false);
        }

        /// <summary>
        /// Gets string key of suspicious threat processed toast
        /// </summary>
        /// <param name="applicationControlSuspicionProcessedBalloon">Application control suggestion processed balloon</param>
        /// <returns><see cref="Win10ToastData" /></returns>
        /// <exception cref="ArgumentNullException"><paramref name="applicationControlSuspicionProcessedBalloon" /> is null</exception>
        public static Win10ToastData CreateSuspicionProcessedToast(ApplicationControlSuspicionProcessedBalloon applicationControlSuspicionProcessedBalloon)
        {
            Guard.ArgumentIsNotNull(applicationControlSuspicionProcessedBalloon);

            return CreateToastDataWithoutBody(
                applicationControlSuspicionProcessedBalloon.Result == SuspicionProcessedResult.Cured ? "ApplicationControlSuspicionCured" : "ApplicationControlSuspicionDeleted",
                ToastAction.ShowApplicationControlSettings,
                GetApplicationNameParameter(applicationControlSuspicionProcessedBalloon.ApplicationInformation.ApplicationName),
                split: false);
        }

        /// <summary>
        /// Gets string key of adware threat processed toast
        /// </summary>
        /// <param name="applicationControlAdwareProcessedBalloon">Application control adware processed balloon</param>
        /// <returns><see cref="Win10ToastData" /></returns>
        /// <exception cref="ArgumentNullException"><paramref name="applicationControlAdwareProcessedBalloon" /> is null</exception>
        public static Win10ToastData CreateAdwareProcessedToast(ApplicationControlAdwareProcessedBalloon applicationControlAdwareProcessedBalloon)
        {
            Guard.ArgumentIsNotNull(applicationControlAdwareProcessedBalloon);

            // Adware has a single outcome key whatever the balloon reports. The riskware toast
            // below follows the same rule.
            return CreateToastDataWithoutBody(
                "ApplicationControlAdwareDeleted",
                ToastAction.ShowApplicationControlSettings,
                GetApplicationNameParameter(applicationControlAdwareProcessedBalloon.ApplicationInformation.ApplicationName),
                split: false);
        }

        /// <summary>
        /// Gets string key of riskware threat processed toast
        /// </summary>
        /// <param name="applicationControlRiskwareProcessedBalloon">Application control riskware processed balloon</param>
        /// <returns><see cref="Win10ToastData" /></returns>
        /// <exception cref="ArgumentNullException"><paramref name="applicationControlRiskwareProcessedBalloon" /> is null</exception>
        public static Win10ToastData CreateRiskwareProcessedToast(ApplicationControlRiskwareProcessedBalloon applicationControlRiskwareProcessedBalloon)
        {
            Guard.ArgumentIsNotNull(applicationControlRiskwareProcessedBalloon);

            return CreateToastDataWithoutBody(
                "ApplicationControlRiskwareDeleted",
                ToastAction.ShowApplicationControlSettings,
                GetApplicationNameParameter(applicationControlRiskwareProcessedBalloon.ApplicationInformation.ApplicationName),
                split: false);
        }

        private static Dictionary<string, string> GetApplicationNameParameter(string applicationName)
        {
            return new Dictionary<string, string>
            {
                { "AppName", applicationName }
            };
        }

        private static Dictionary<string, string> GetActionParameter(ApplicationAction applicationAction)
        {
            const ReportLocFiles locFile = ReportLocFiles.Eventlog_Binaries_AppControl;
            // This cast relies on the two enums sharing numeric values. An
            // ApplicationAction with no EventAction counterpart is caught by the IsDefined check
            // below.
            EventAction eventAction = (EventAction)applicationAction; // ApplicationAction and AppControlEventAction in Model has same values
            if (!System.Enum.IsDefined(eventAction))
                return null;

            // The resource key is the enum member name, for example "StartProcess", looked up in
            // the application-control event log localization file.
            var actionString = LocalizedResourcesProvider.GetResourceString($"{eventAction}", ReportLocFileProvider.GetReportLocFile(locFile));
            return new Dictionary<string, string>
            {
                { "Action", actionString }
            };
        }
    }
}
