/*
 * Holds the shared base types of the report model. BaseEvent maps the timestamp, severity, task
 * and event-id columns, and reinterprets the event id as two notification enums.
 * ApplicationBaseEvent adds application columns under dotted column names, and BaseProfileEvent
 * adds them under flat ones. ActiveTask is a separate abstract change notifier whose handler
 * methods funnel into a single Changed event.
 */
using System;
using System.Diagnostics;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Notifications;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Common
{
    public  abstract class ActiveTask 
    {
        #region event system

        public event EventHandler Changed;

        #endregion

        #region overrideable

        public abstract Boolean IsFinished { get; }

        public abstract Boolean IsPaused { get; }

        #endregion


        #region methods

        /// <summary>
        /// Has the EventHandler signature so it can be subscribed to another object's event. Like
        /// OnTaskChanged, it forwards to OnChanged, so subscribers see this task as the sender, not
        /// the original source.
        /// </summary>
        protected void OnStatisticsChanged( object sender, EventArgs e )
        {
            OnChanged();
        }

        protected void OnTaskChanged( object sender, EventArgs e )
        {
            OnChanged();
        }

        protected void OnChanged()
        {
            // The null-conditional call raises nothing when no handler is subscribed.
            Changed?.Invoke( this, EventArgs.Empty );
        }

        #endregion
    }

    public abstract class BaseEvent : IBaseEvent
    {
        [Column(Name = "timestamp"), NotNull] public long TimeStamp { [DebuggerStepThrough] get; set; }
        [Column(Name = "severity"), NotNull] public NotificationSeverity Severity { get; set; }
        [Column(Name = "taskId"), NotNull] public TaskId TaskId { get; set; }
        [Column(Name = "taskGroup"), NotNull] public TaskGroup TaskGroup { get; set; }
        [Column(Name = "eventId"), NotNull] public int EventId { get; set; }

        [NotColumn]
        public KisNotifications KisEventId
        {
            // The cast does not check that EventId is a defined member of the enum, so it returns
            // a value for any number. KesEventId reads the same EventId. NotColumn keeps both
            // properties out of the table mapping.
            get { return (KisNotifications)EventId; }
        }  

        [NotColumn]
        public KesNotifications KesEventId
        {
            get { return (KesNotifications) EventId; }
        }  
    }

    public abstract class ApplicationBaseEvent : BaseEvent
    {
        [Column(Name = "application.type")] public ApplicationType ApplicationType { [DebuggerStepThrough] get; set; }

        [Column( Name = "application.description" ), NotNull]
        public string ApplicationDescription { [DebuggerStepThrough] get; set; }

        [Column(Name = "application.name"), NotNull] public string ApplicationName { [DebuggerStepThrough] get; set; }

        [Column(Name = "application.directory"), NotNull] public string ApplicationDirectory { [DebuggerStepThrough] get; set; }

        [Column( Name = "application.pid" ), NotNull] public int ApplicationPid { [DebuggerStepThrough] get; set; }
    }

    public abstract class BaseProfileEvent : BaseEvent
    {
        [Column(Name = "applicationName"), NotNull] public string ApplicationName { [DebuggerStepThrough] get; set; }

        [Column(Name = "applicationDirectory"), NotNull] public string ApplicationDirectory { [DebuggerStepThrough] get; set; }
    }
}
