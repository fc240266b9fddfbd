/*
 * Handles message-box IPM notifications by prefetching memory and asking the view navigator to
 * show an IPM message box. When the IContent interface holds a message box, that content is shown
 * in place of the plain notification.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.Kis.UI.Ipm.IpmMessageBox.Service
{
    public sealed class IpmMessageBoxHandler : UiNotificationContentHandler<MessageBoxNotification>
    {
        private readonly ViewNavigator _viewNavigator;
        private readonly IMemoryPrefetcher _memoryPrefetcher;

        public IpmMessageBoxHandler(ViewNavigator viewNavigator, IMemoryPrefetcher memoryPrefetcher)
        {
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(memoryPrefetcher);

            _viewNavigator = viewNavigator;
            _memoryPrefetcher = memoryPrefetcher;
        }

        protected override bool ProcessNotification(string tag, MessageBoxNotification notification, IUnknownInterface ipmContent)
        {
            Trace.TraceInformation($"{nameof(_memoryPrefetcher.PrefetchMemoryAreas)}: {_memoryPrefetcher.PrefetchMemoryAreas()}");
            // TryGetIpmContentOfType returns a pair or null; when a pair comes back, its two items
            // go to the navigator instead of the notification argument.
            var ipmContentOfType = ipmContent.TryGetIpmContentOfType<MessageBoxNotification>();
            if (ipmContentOfType != null)
            {
                Trace.TraceInformation($"IpmMessageBoxHandler process {typeof(MessageBoxNotification)} from IContent");
                _viewNavigator.ShowIpmMessageBox(tag, ipmContentOfType.Item1, ipmContentOfType.Item2);
            }
            else
            {
                _viewNavigator.ShowIpmMessageBox(tag, notification);
            }

            // Reports the notification as handled whichever branch ran.
            return true;
        }
    }
}
