/*
 * Holds the display state of one process in the application-activity view. The constructor copies
 * identity data from a ProcessInfo, attaches the owning application's view model, and records the
 * process's restriction group. Later calls to Update re-apply only the restriction group, and only
 * when its id or flags differ from the stored ones. The runtime and network sub-models are created
 * here, and any change inside them is re-raised as a change of RuntimeInfo or NetworkInfo, so a
 * binding on this object refreshes without subscribing to the children.
 */
using System;

using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Platform.NativeInterop.Enums.ApplicationControl;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity
{
    public class ProcessActivityInfo : BaseViewModel
    {
        private readonly ApplicationManagerService _applicationManager;
        private RestrictionGroup                   _restrictionGroup;


        public ProcessActivityInfo(ProcessInfo processInfo, ApplicationInfoViewModel applicationInfoViewModel,
                                   ApplicationManagerService applicationManager)
        {
            Guard.ArgumentIsNotNull(processInfo, nameof(processInfo));
            Guard.ArgumentIsNotNull(applicationInfoViewModel, nameof(applicationInfoViewModel));
            Guard.ArgumentIsNotNull(applicationManager, nameof(applicationManager));

            _applicationManager = applicationManager;

            InitializeProcessInfo(processInfo);

            AppId = processInfo.AppId;

            ApplicationInfo = applicationInfoViewModel;

            // The process name taken from the native info is replaced only when the application
            // view model supplies a non-empty name; a null or empty ApplicationName keeps the
            // process name.
            if (!String.IsNullOrEmpty(ApplicationInfo.ApplicationName))
            {
                Name = ApplicationInfo.ApplicationName;
            }

            RuntimeInfo = new ProcessRuntimeInfo();
            NetworkInfo = new ProcessNetworkInfo();

            // The child's own property name is dropped here, so listeners on this object learn
            // only that RuntimeInfo as a whole changed and must re-read what they need.
            RuntimeInfo.PropertyChanged += (s, e) => RaisePropertyChanged(nameof(RuntimeInfo));
            NetworkInfo.PropertyChanged += (s, e) => RaisePropertyChanged(nameof(NetworkInfo));
        }

        public void Update(ProcessInfo processInfo)
        {
            Guard.ArgumentIsNotNull(processInfo, nameof(processInfo));

            // Both the group id and the flags must match for the update to be skipped; for
            // example, the same group with flags going from none to AdminAssigned still re-applies
            // and raises all five notifications.
            if ((RestrictionGroup == processInfo.Group.GroupId) &&
                (RestrictionGroupFlags == (uint)processInfo.Group.Flags))
            {
                return;
            }

            UpdateRestrictionGroupInfo(processInfo);
        }

        public RestrictionGroup RestrictionGroup          => _restrictionGroup;
        public uint             RestrictionGroupFlags     { get; private set; }
        /// <summary>
        /// These three flags read the stored uint, so they show the last applied group until Update
        /// or construction applies a newer ProcessInfo.
        /// </summary>
        public bool             IsGroupByUser             => RestrictionGroupFlags.HasFlag(ProcessGroupFlags.AdminAssigned);
        public bool             IsRestrictedByParent      => RestrictionGroupFlags.HasFlag(ProcessGroupFlags.FromParent);
        public bool             HasCustomRules            => RestrictionGroupFlags.HasFlag(ProcessGroupFlags.CustomRules);
        public ulong            AppId                     { get; private set; }
        public int              Id                        { get; private set; }
        public ulong            UniqueId                  { get; private set; }
        public ulong            ParentUniqueId            { get; private set; }
        public DateTime         CreateTime                { get; private set; }
        public string           UserName                  { get; private set; }
        public string           Name                      { get; private set; }
        public ApplicationInfoViewModel ApplicationInfo   { get; private set; }
        public ProcessRuntimeInfo       RuntimeInfo       { get; private set; }
        public ProcessNetworkInfo       NetworkInfo       { get; private set; }

        private void InitializeProcessInfo(ProcessInfo processInfo)
        {
            Id             = (int)processInfo.Info.Pid;
            UniqueId       = processInfo.Id;
            ParentUniqueId = processInfo.ParentId;
            CreateTime     = processInfo.Info.CreateTime.ToLocalTimeSafe();
            UserName       = processInfo.Info.UserName;
            Name           = processInfo.Info.Name;

            // The group is applied during construction as well, so its notifications fire before
            // any outside handler can have subscribed.
            UpdateRestrictionGroupInfo(processInfo);
        }

        private void UpdateRestrictionGroupInfo(ProcessInfo processInfo)
        {
            _restrictionGroup =  processInfo.Group.GroupId;

            RestrictionGroupFlags = (uint)processInfo.Group.Flags;

            // The derived booleans have no setters of their own, so their notifications are raised
            // here alongside the fields they are computed from.
            RaisePropertyChanged(nameof(RestrictionGroup));
            RaisePropertyChanged(nameof(RestrictionGroupFlags));
            RaisePropertyChanged(nameof(IsGroupByUser));
            RaisePropertyChanged(nameof(IsRestrictedByParent));
            RaisePropertyChanged(nameof(HasCustomRules));
        }
    }
}
