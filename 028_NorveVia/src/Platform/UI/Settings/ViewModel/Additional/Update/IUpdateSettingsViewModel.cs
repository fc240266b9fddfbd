/*
 * Declares the read-only surface that an update settings view binds to: update source and
 * credential fields, schedule values, and commands that begin schedule, source or credential
 * changes. The schedule and credential dialogs are raised through interaction requests, each
 * carrying its own interaction object type.
 */
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.Settings.ViewModel.Scanning;
using NorveVia.Kis.UI.Settings.ViewModel.Scanning.Schedule;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System;
using System.Windows.Input;

namespace NorveVia.Platform.UI.Settings.ViewModel.Additional.Update
{
    public interface IUpdateSettingsViewModel
    {
        InteractionRequest<ScheduleInteractionObject> ScheduleInteractionRequest { get; }
        InteractionRequest<CredentialsInteractionObject> CredentialsInteractionRequest { get; }
        bool IsDefaultUpdateSource { get; }
        object DefaultUpdateSourceType { get; }

        ScheduleType EffectiveScheduleMode { get; }

        /// <summary>
        /// Minutes and hours are ushort while days is uint, so each unit has its own range.
        /// </summary>
        ushort MinutesCount { get; }

        ushort HoursCount { get; }

        uint DaysCount { get; }

        DateTime InTime { get; }

        ICommand SetupScheduleCommand { get; }
        ICommand ChangeDatabaseSourceCommand { get; }
        ICommand DefineCredentialsCommand { get; }

        string UpdateSource { get; }
        bool IsRunAsSpecifiedUser { get; }
        string Username { get; }
        bool IsOnlyManualScheduleAllowed { get; }
        bool IsKsvlaEnabled { get; }
    }
}
