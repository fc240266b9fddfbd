namespace NorveVia.UI.Platform.Balloons.ViewModel
{
    using System.Collections.ObjectModel;
    using NorveVia.Platform.NativeInterop.Bl.Common;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// Provides view model for generic balloon notifications.
    /// </summary>
    public interface IGenericBalloonNotificationViewModel
    {
        /// <summary>
        /// Gets balloon notification data.
        /// </summary>
        ObservableCollection<AdditionalField> AdditionalFields { get; }

        /// <summary>
        /// Gets header text.
        /// </summary>
        string Header { get; }

        /// <summary>
        /// Gets balloon main command.
        /// </summary>
        BalloonCommand MainCommand { get; }

        /// <summary>
        /// Gets optional alternative command.
        /// </summary>
        BalloonCommand AlternativeCommand { get; }

        /// <summary>
        /// Gets a flag whether an alternative command is available.
        /// </summary>
        bool IsAlternativeCommandAvailable { get; }

        /// <summary>
        /// Gets balloon task id.
        /// </summary>
        TaskId TaskId { get; }

        /// <summary>
        /// Gets a flag whether the balloon should be closed.
        /// </summary>
        bool CloseBalloonFlag { get; }
    }
}
