/*
 * Describes the data a generic balloon view reads. It holds a header, extra fields in an
 * observable collection, a main and an alternative command, and a task id. It also has a flag for
 * closing the balloon.
 */
using System.Collections.ObjectModel;
using NorveVia.UI.Framework.Component.Localization;
using NorveVia.UI.Framework.Component.Localization.Sources;
using NorveVia.UI.Platform.Balloons.Localization;
using NorveVia.UI.Platform.Localization.Location;
using NorveVia.Platform.NativeInterop.Bl.Common;

namespace NorveVia.UI.Platform.Balloons.ViewModel
{
    public interface IGenericBalloonNotificationViewModel
    {
        ObservableCollection<AdditionalField> AdditionalFields { get; }

        string Header { get; }

        BalloonCommand MainCommand { get; }

        BalloonCommand AlternativeCommand { get; }

        /// <summary>
        /// Availability is exposed apart from AlternativeCommand itself.
        /// </summary>
        bool IsAlternativeCommandAvailable { get; }

        TaskId TaskId { get; }

        bool CloseBalloonFlag { get; }
    }
}
