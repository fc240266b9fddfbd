using System.Windows.Forms;
using NorveVia.UI.Framework.UiKit.Notifications;
using MenuItem = NorveVia.UI.Framework.UiKit.Controls.MenuItem;

namespace NorveVia.UI.Framework.UiKit.Statistics;

/// <summary>
/// Where the UI kit reports what the user did and saw, for the product's usage statistics.
/// </summary>
public interface IStatisticsSender
{
    void SendMenuItemClicked(MenuItem source);

    void SendNotificationViewShown(NotificationView source);

    void SendDialogShown(CommonDialog source);
}
