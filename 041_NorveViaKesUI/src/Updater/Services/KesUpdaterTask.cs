/*
 * Extends the base updater task with two extra conditions on update permission and re-signals
 * permission when a personal-cloud state event arrives. The constructor checks its two extra
 * dependencies and hooks the cloud event through a weak wrapper. It then resolves the updater's
 * native task name once. IsUpdateAllowed is true only when IsKsvlaAvailable is false and the
 * allowed-tasks manager returns sOk for that name.
 */
namespace NorveVia.Kes.UI.Updater.Services
{
    using NorveVia.Kes.UI.Services.Updater;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.Product;
    using NorveVia.Platform.NativeInterop.Eka.Product.Licensing;
    using NorveVia.Platform.NativeInterop.Eka.Product.Update;
    using NorveVia.Platform.NativeInterop.Eka.Ui.Facade;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Core.Events;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Platform.Services.Settings;

    public class KesUpdaterTask : KesUpdaterTaskBase
    {
        private readonly IAllowedTasksManager _allowedTasksManager;
        private readonly string _updaterTaskName;
        private readonly PersonalCloudStatusEventsSubscription _personalCloudStatusEvents;

        /// <summary>
        /// The creating service sets this in an object initializer right after construction. When
        /// it is true, updates are refused whatever the allowed-tasks manager reports.
        /// </summary>
        public bool IsKsvlaAvailable { get; set; } = false;

        public KesUpdaterTask(
            ProfileBase initProfile,
            ITaskManager taskManager,
            IUpdateStatisticsAdapter updateStatisticsAdapter,
            IRollbackAvailabilityProvider rollbackAvailabilityProvider,
            RollbackAvailabilityEventsSubscription rollbackAvailabilityEventsSubscription,
            ProfileProductEvents profileProductEvents,
            IAllowedTasksManager allowedTasksManager,
            IdleStateProvider idleStateProvider,
            PersonalCloudStatusEventsSubscription personalCloudStatusEvents)
            : base(initProfile, taskManager, updateStatisticsAdapter, rollbackAvailabilityProvider, rollbackAvailabilityEventsSubscription, profileProductEvents, idleStateProvider)
        {
            this._allowedTasksManager = Guard.EnsureArgumentIsNotNull(allowedTasksManager, nameof(allowedTasksManager));
            this._personalCloudStatusEvents = Guard.EnsureArgumentIsNotNull(personalCloudStatusEvents, nameof(personalCloudStatusEvents));
            this.SubsribeEvents(personalCloudStatusEvents);
            this._updaterTaskName = PragueTaskIdConverter.GetTaskNativeName(PragueTaskId.Updater);
        }

        private void SubsribeEvents(PersonalCloudStatusEventsSubscription personalCloudStatusEvents)
        {
            // The weak wrapper holds the handler. The lambda given second removes a handler from
            // the same cloud event.
            personalCloudStatusEvents.OnPersonalCloudStateChangeEvent += WeakEventHandler.Wrap<PersonalCloudStatusEvents.OnPersonalCloudStateChangeHandler>(this.PersonalCloudStatusChanged, handler => personalCloudStatusEvents.OnPersonalCloudStateChangeEvent -= handler);
        }

        private void PersonalCloudStatusChanged(bool isPpu)
        {
            Tracer.TraceInformation($"IsPpu mode changed to: {isPpu}");
            // isPpu is only traced and is not stored here. The base class is told, with this
            // task's profile name, that permission may have changed.
            base.OnIsUpdateAllowedChanged(this.ProfileNativeName);
        }

        public override bool IsUpdateAllowed
        {
            // With IsKsvlaAvailable false and a result of sOk, the value is true. Any other result
            // code gives false. When IsKsvlaAvailable is true, the && short-circuits and the
            // manager is never queried.
            get => !this.IsKsvlaAvailable && this._allowedTasksManager.IsTaskTypeAllowed(this._updaterTaskName) == ResultCode.sOk;
        }
    }
}
