/*
 * Chat confirmation that carries a ConfirmationType chosen at construction.
 */
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.Chat.ViewModel
{
    /// <inheritdoc />
    [UiEventStatistics]
    public class ChatConfirmationObject: ConfirmationObject
    {
        /// <summary>
        ///     The constructor.
        /// </summary>
        /// <param name="confirmationType">Type of confirmation</param>
        public ChatConfirmationObject(ConfirmationType confirmationType)
        {
            // The property has no setter, so the type given here stays fixed for the object's
            // lifetime.
            ConfirmationType = confirmationType;
        }

        /// <summary>
        ///     Type of confirmation
        /// </summary>
        public ConfirmationType ConfirmationType { get; }
    }
}
