/*
 * A customizable problem notification that is tagged for UI event statistics. Its view model
 * technical id is made from the view model followed by the notification id. Each click event it
 * reports carries the notification source string as the window business identifier.
 */
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    [UiEventStatistics]
    public class StatisticsSupportedProblemNotificationViewModel
        : CustomizableNotificationViewModel
        , IUiEventModifierForClick
        , IViewModelTechnicalIdModifier
    {
        public StatisticsSupportedProblemNotificationViewModel(
            NotificationId id, NotificationSeverity severity, IList<NotificationCommand> commands, string notificationSource, Option<CustomizedNotificationData> customizedData)
            : base(id, severity, commands, customizedData)
        {
            // The base constructor has already run; only the source string is checked here, and it
            // must be non-null.
            Guard.ArgumentIsNotNull(notificationSource);

            _notificationSource = notificationSource;
        }

        /// <summary>
        /// The notification id goes after the view model part, so notifications of one type get
        /// distinct ids.
        /// </summary>
        void IViewModelTechnicalIdModifier.ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
        {
            builder.AppendViewModel(this);
            builder.AppendEnum(Notification);
        }

        /// <summary>
        /// Each click gets a new WindowElementActionData with the source passed at construction.
        /// </summary>
        void IUiEventModifierForClick.ModifyClickEvent(UiEventBuilder builder)
            => builder.SetData(new WindowElementActionData()
            {
                WindowBusinessIdentifier = _notificationSource
            });

        private readonly string _notificationSource;
    }
}
