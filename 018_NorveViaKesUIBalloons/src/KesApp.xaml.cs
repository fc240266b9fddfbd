using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Presentation.Notifications;

using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Notifications;

using NorveVia.UI.Common.Notifications.Toasts;
using NorveVia.UI.Common.Notifications.Info;
using NorveVia.UI.Common.Notifications.Info.Common;

using NorveVia.UI.Common.Notifications.FilteredEventsRequestInfo;
using NorveVia.UI.Common.Notifications.ExpirationDateChangedInfo;
using NorveVia.UI.Common.Notifications.WrongComputerEventInfo;
using NorveVia.UI.Common.Notifications.ApplicationsBlockedInfo;
using NorveVia.UI.Common.Notifications.FreeWhilePremiumBlockedInfo;
using NorveVia.UI.Common.Notifications.TranslatableNotification;
using NorveVia.UI.Common.Notifications.MobileQRInfo;

using NorveVia.Kes.UI.Setup.Notifications.AppExtensionInfo;
using NorveVia.Kes.UI.Setup.Notifications.MobileShortNumberUpdateInfo;
using NorveVia.Kes.UI.Balloons.ViewModel;

namespace NorveVia.Kes.UI.Balloons
{
   /// <summary>
   /// Логика взаимодействия для App.xaml
   /// </summary>
   public partial class KesApp : System.Windows.Application
   {
   }
}
