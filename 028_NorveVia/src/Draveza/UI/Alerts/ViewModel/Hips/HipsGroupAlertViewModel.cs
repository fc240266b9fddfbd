/*
 * Builds the view model for an alert that asks how an application may launch. Its trusted,
 * restricted and deny choices map to the alert context's select-action commands. The constructor
 * resolves the process's file path and application name from its unique pid. When the path is
 * valid, it asks the file advisor service for cloud file information asynchronously. The callback
 * passes the crowd statistics to OnCloudInfoReceived, which fills the participant count and three
 * share values that the view binds through property change notifications. The KSN info command
 * stays disabled until valid cloud data has arrived.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Kis.UI.Alerts.ViewModel.Hips
{
    public sealed class HipsGroupAlertViewModel : AskObjectActionAlertViewModelBase<HipsAskObjectAction>
    {
        private readonly FileAdvisorService _fileAdvisorService;

        /// <summary>
        /// Crowd statistics, filled only by OnCloudInfoReceived. The three doubles hold percentages
        /// divided by 100, so 40 percent is stored as 0.4.
        /// </summary>
        private uint _totalParticipants;
        private double _launchWithFullTrust;
        private double _launchWithBlockingDangerousFunctions;
        private double _blockTheLaunch;

        /// <summary>
        /// These flags start false. IsCloudInfoReceived and IsGroupSharingInfoValid change only
        /// when valid cloud data arrives, and IsKsnInfoShown changes only through the ShowKsnInfo
        /// command.
        /// </summary>
        private bool _isKsnInfoShown;
        private bool _isGroupSharingInfoValid;
        private bool _isCloudInfoReceived;

        public HipsGroupAlertViewModel(IParameterizedAlertContext<HipsAskObjectAction> parameterizedAlertContext, InfoByUniquePidProvider infoByUniquePidProvider, FileAdvisorService fileAdvisorService,
            InformationCommandFactory informationCommandFactory)
            : base(parameterizedAlertContext)
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext, "parameterizedAlertContext");
            Guard.ArgumentIsNotNull(infoByUniquePidProvider, "infoByUniquePidProvider");
            Guard.ArgumentIsNotNull(fileAdvisorService, "fileAdvisorService");
            Guard.ArgumentIsNotNull(informationCommandFactory, "informationCommandFactory");

            AlertTracer.TraceProcessingDebug(base.AskObjectAction, "Classification: HipsGroupAlert");

            // This value is replaced a few lines below by the name the pid provider returns.
            AppName = base.AskObjectAction.ObjectName;

            SetTrusted = parameterizedAlertContext.GetSelectActionCommand(ActionId.Allow);
            SetRestricted = parameterizedAlertContext.GetSelectActionCommand(ActionId.ALLOW_RESTRICTED);
            BlockAndSetUntrusted = parameterizedAlertContext.GetSelectActionCommand(ActionId.Deny);

            // The command can run only once IsCloudInfoReceived is true, and running it just sets
            // IsKsnInfoShown.
            ShowKsnInfo = new DelegateCommand(() => IsKsnInfoShown = true, () => IsCloudInfoReceived);

            var pathOption = infoByUniquePidProvider.TryGetFilePath(base.AskObjectAction.uniqPid);
            var appNameOption = infoByUniquePidProvider.TryGetApplicationName(base.AskObjectAction.uniqPid);

            // When the provider has no name for the pid, AppName becomes an empty string, not
            // null.
            AppName = appNameOption.UnwrapOrCreate(() => string.Empty);

            // Without a path that LongPathFile accepts, the constructor stops here. FileName,
            // Severity and ShowMoreInfoCommand then keep their defaults, and no cloud lookup is
            // started.
            if (!pathOption.HasValue || !LongPathFile.IsPathValid(pathOption.Value))
            {
                AlertTracer.TraceInformation("HipsGroupAlertViewModel invalid path '{0}'", pathOption.GetStringOrEmpty());
                return;
            }

            FileName = LongPathFile.GetFileName(pathOption.Value);

            _fileAdvisorService = fileAdvisorService;
            // The callback acts only when the returned option has a value. An empty result leaves
            // every crowd property at its default.
            _fileAdvisorService.TryGetCloudFileInfoAsync(pathOption.Value, cloudFileInfoOption => cloudFileInfoOption.Do(cloudFileInfo =>
            {
                OnCloudInfoReceived(cloudFileInfo.WocInfo);

                AlertTracer.TraceInformation("CloudInfo received for {0} (hash={1}): IsGroupSharingInfoValid={2}", ((object) base.AskObjectAction).GetType().Name,
                    ((object) base.AskObjectAction).GetHashCode(), IsGroupSharingInfoValid);
            }));

            Severity = base.AskObjectAction.GetAlertSeverity();
            ShowMoreInfoCommand = informationCommandFactory.GetHelpHipsGroupAlertLinkCommand();
        }

        public string AppName { get; private set; }

        public string FileName { get; private set; }

        public ICommand ShowMoreInfoCommand { get; private set; }

        public bool IsCloudInfoReceived
        {
            get { return _isCloudInfoReceived; }
            private set
            {
                if (value.Equals(_isCloudInfoReceived)) return;
                _isCloudInfoReceived = value;
                RaisePropertyChanged(() => IsCloudInfoReceived);
                // ShowKsnInfo's can-execute check reads this flag, so the command's change is
                // announced as well for bindings that re-read it.
                RaisePropertyChanged(() => ShowKsnInfo);
            }
        }

        public bool IsGroupSharingInfoValid
        {
            get { return _isGroupSharingInfoValid; }
            private set
            {
                if (value.Equals(_isGroupSharingInfoValid)) return;
                _isGroupSharingInfoValid = value;
                RaisePropertyChanged(() => IsGroupSharingInfoValid);
            }
        }

        public bool IsKsnInfoShown
        {
            get { return _isKsnInfoShown; }
            private set
            {
                if (value.Equals(_isKsnInfoShown)) return;
                _isKsnInfoShown = value;
                RaisePropertyChanged(() => IsKsnInfoShown);
            }
        }

        public uint TotalParticipants
        {
            get { return _totalParticipants; }
            private set
            {
                if (value == _totalParticipants) return;
                _totalParticipants = value;
                RaisePropertyChanged(() => TotalParticipants);
            }
        }

        /// <summary>
        /// Unlike the count and flag setters, the three share setters raise PropertyChanged on
        /// every assignment, even when the value is unchanged.
        /// </summary>
        public double LaunchWithFullTrust
        {
            get { return _launchWithFullTrust; }
            private set
            {
                _launchWithFullTrust = value;
                RaisePropertyChanged(() => LaunchWithFullTrust);
            }
        }

        public double LaunchWithBlockingDangerousFunctions
        {
            get { return _launchWithBlockingDangerousFunctions; }
            private set
            {
                _launchWithBlockingDangerousFunctions = value;
                RaisePropertyChanged(() => LaunchWithBlockingDangerousFunctions);
            }
        }
        
        public double BlockTheLaunch
        {
            get { return _blockTheLaunch; }
            private set
            {
                _blockTheLaunch = value;
                RaisePropertyChanged(() => BlockTheLaunch);
            }
        }

        public ICommand SetTrusted { get; private set; }

        public ICommand SetRestricted { get; private set; }

        public ICommand BlockAndSetUntrusted { get; private set; }

        public ICommand ShowKsnInfo { get; private set; }

        private void OnCloudInfoReceived(WisdomOfCrowdsInfo wisdomOfCrowdsInfo)
        {
            // Invalid crowd data is ignored entirely, so IsCloudInfoReceived stays false and
            // ShowKsnInfo stays disabled.
            if (!wisdomOfCrowdsInfo.IsValid())
            {
                return;
            }

            IsCloudInfoReceived = true;
            TotalParticipants = wisdomOfCrowdsInfo.UsersCount;

            var groupSharingInfo = wisdomOfCrowdsInfo.GroupSharing;

            // A PercentHiRestricted of 255 marks the group-sharing data as not valid. The shares
            // below are still computed from the same data.
            IsGroupSharingInfoValid = groupSharingInfo.PercentHiRestricted != 255;
            // Trusted and low-restricted shares are added before scaling, so 40 and 25 give 0.65.
            // The other two shares scale one to one, so 10 becomes 0.1.
            LaunchWithFullTrust = (wisdomOfCrowdsInfo.GroupSharing.PercentTrusted + wisdomOfCrowdsInfo.GroupSharing.PercentLowRestricted) / 100.0;
            LaunchWithBlockingDangerousFunctions = groupSharingInfo.PercentHiRestricted / 100.0;
            BlockTheLaunch = groupSharingInfo.PercentUntrusted / 100.0;
        }
    }
}
