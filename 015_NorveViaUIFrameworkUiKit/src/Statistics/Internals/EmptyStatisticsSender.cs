using System.Windows.Forms;
using NorveVia.UI.Framework.UiKit.Notifications;
using MenuItem = NorveVia.UI.Framework.UiKit.Controls.MenuItem;

namespace NorveVia.UI.Framework.UiKit.Statistics.Internals;

/// <summary>
/// The sender of a product that collects no statistics: it reports nothing.
/// </summary>
public sealed class EmptyStatisticsSender : IStatisticsSender
{
    public void SendMenuItemClicked(MenuItem source)
    {
    }

    public void SendNotificationViewShown(NotificationView source)
    {
    }

    public void SendDialogShown(CommonDialog source)
    {
    }
}
