using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.NotificationCenter;

namespace NorveVia.Kes.UI.Services
{
    /// <inheritdoc cref="BaseUnifiedInfoService"/>
    /// <param name="provider">Notification provider.</param>
    public sealed class KesUnifiedInfoService(NotificationsProvider provider) : BaseUnifiedInfoService(provider)
    {
        /// <inheritdoc />
        public override bool IsKes => true;
    }
}
