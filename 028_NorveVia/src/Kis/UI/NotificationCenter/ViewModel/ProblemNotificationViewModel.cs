/*
 * A problem or warning notification view model holds its id, its severity and a lazily built
 * NotificationActions made from the given command list. It also takes part in building command
 * technical ids: when a command belongs to this notification, the parent's id is skipped, a
 * subclass hook runs, and the action enum is appended.
 */
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    /// <summary>
    /// Represents problem or warning notification, i.e. necessary to perform certain action.
    /// </summary>
    public class ProblemNotificationViewModel
        : NotificationViewModel
        , ICommandTechnicalIdModifier
    {
        /// <summary>
        /// Actions for this notification
        /// </summary>
        public NotificationActions Actions => _actions.Value;
        /// <summary>
        /// Flag indicates whether additional content exists.
        /// </summary>
        public virtual bool HasAdditionalContent => false;

        /// <summary>
        /// The command list is only checked for null here; NotificationActions is built from that
        /// same list on the first read of Actions.
        /// </summary>
        public ProblemNotificationViewModel(
            NotificationId id, NotificationSeverity severity, IList<NotificationCommand> commands)
        {
            Guard.ArgumentIsNotNull(commands);

            _actions = new(() => new(commands));

            Notification = id;
            Severity = severity;
        }

        /// <summary>
        /// Looks for the command first as the main command, then among the drop-down commands.
        /// Commands belonging to another notification leave the builder untouched.
        /// </summary>
        void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            NotificationCommand? notificationCommand = Actions.MainCommand?.Command == command.Command
                ? Actions.MainCommand
                : Actions.DropDownCommands?.FirstOrDefault(action => action.Command == command.Command)
                ;

            if (notificationCommand != null)
            {
                // Keeps the parent's technical id out of the command id, so the id is built only
                // from what follows.
                builder.Options |= TechIdBuildOptions.SkipParentTechnicalId;

                // The subclass hook runs before the action enum is appended, so anything it adds
                // comes first in the id.
                ModifyCommandTechnicalId(notificationCommand, builder);
                builder.AppendCommandTypeEnum(notificationCommand.Action);
            }
        }

        /// <summary>
        /// Gives, for example, "ProblemNotificationViewModel-" followed by the notification id.
        /// </summary>
        override
        public string ToString() => $"{GetType().Name}-{Notification}";

        #region ICommandTechnicalIdModifier override
        /// <summary>
        /// No-op by default; subclasses override it to add their own parts to a matched command's
        /// technical id.
        /// </summary>
        virtual protected void ModifyCommandTechnicalId(NotificationCommand notificationCommand, TechnicalIdBuilder builder)
        {
        }
        #endregion

        #region Properties
        public NotificationId Notification { get; protected set; }
        #endregion

        #region private section
        private readonly Lazy<NotificationActions> _actions;
        #endregion
    }
}
