/*
 * Merges the notification groups of several UI notification sources into one provider built on the
 * base provider's hooks. Reading joins each source's groups in array order. Listening attaches one
 * shared handler to every source's OnChanged, so a change in any source invalidates the combined
 * list. The sources array is fixed at construction and shared by all three hooks.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.NotificationCenter
{
    /// <summary>
    /// Notifications provider which represents aggregated notifications from multiple UI notification sources.
    /// </summary>
    public class AggregatedNotificationsProvider : BaseNotificationsProvider
    {
        /// <summary>
        ///     Creates new instance of <see cref="AggregatedNotificationsProvider"/>.
        /// </summary>
        /// <param name="uiNotificationsProviders">UI notification sources.</param>
        public AggregatedNotificationsProvider(IUiNotificationsProvider[] uiNotificationsProviders)
        {
            // An empty array is rejected as well as null, so the aggregate always has at least one
            // source.
            Guard.ArgumentIsNotNull(uiNotificationsProviders, null, nameof(uiNotificationsProviders));
            Guard.Argument(uiNotificationsProviders.Length > 0, null, $"{nameof(uiNotificationsProviders)}.Length > 0");

            _uiNotificationsProviders = uiNotificationsProviders;
        }

        [SuppressMessage("Developer", "KLU036:Possible linq performance issues", Justification = "ES: Several providers; FS: eka - need `bin FS` review")]
        protected override NotificationGroup[] GetNotifications()
        {
            // Example: sources holding 2 and 3 groups yield 5, with the first source's groups
            // first.
            return _uiNotificationsProviders.SelectMany(p => p.Notifications).ToArray();
        }

        protected override void StartListenNotifications()
        {
            foreach (var p in _uiNotificationsProviders)
                p.OnChanged += NotificationsProviderOnChanged;
        }

        protected override void StopListenNotifications()
        {
            foreach (var p in _uiNotificationsProviders)
                p.OnChanged -= NotificationsProviderOnChanged;
        }

        /// <summary>
        /// Which source changed is ignored; any change invalidates the whole aggregated list.
        /// </summary>
        private void NotificationsProviderOnChanged(object sender, System.EventArgs eventArgs)
        {
            InvalidateNotifications();
        }

        private readonly IUiNotificationsProvider[] _uiNotificationsProviders;
    }
}
