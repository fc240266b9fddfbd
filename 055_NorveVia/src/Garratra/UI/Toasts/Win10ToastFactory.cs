/*
 * Wraps a platform toast factory so that showing, updating and removing toasts, and reading what
 * is in the Action Center, all run synchronously on the UI thread through Executers.InUiSync. Show
 * and update hand each controller the platform returns to CreateAndStoreController, which keeps
 * the three most recent ones in a static queue keyed by toast tag. Because the queue is static,
 * every instance of this class shares it. Remove first looks up the newest stored controller for
 * the tag and tells it that it was manually removed, and only then asks the platform to remove the
 * toast.
 */
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Toasts;
using NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace NorveVia.Ksde.UI.Toasts
{
    public sealed class Win10ToastFactory : IWin10ToastFactory
    {
        private readonly NorveVia.UI.Platform.Toasts.Win10ToastFactory _internalToastFactory;
        /// <summary>
        /// Entries are in show/update order, oldest first. The same tag may appear more than once.
        /// </summary>
        private static readonly Queue<KeyValuePair<string, ToastController>> LastThreeShowedToasts = new Queue<KeyValuePair<string, ToastController>>();

        public Win10ToastFactory(IAppUserModelIdProvider appUserModelIdProvider)
        {
            Guard.ArgumentIsNotNull(appUserModelIdProvider);
            // The app user model id is read once, here, and fixed for the life of the inner
            // factory.
            _internalToastFactory = new NorveVia.UI.Platform.Toasts.Win10ToastFactory(appUserModelIdProvider.GetId());
        }

        public IToastController ShowWin10Toast(DefaultWinAppToastDataBase win10Toast)
        {
            // Set inside the UI-thread lambda. It stays null when the platform returns no
            // controller.
            IToastController controller = null;

            Executers.InUiSync(() => { controller = ShowWin10ToastInternal(win10Toast); });

            return controller;
        }

        public IToastController UpdateWin10Toast(DefaultWinAppToastDataBase win10Toast)
        {
            IToastController controller = null;

            Executers.InUiSync(() => controller = UpdateWin10ToastInternal(win10Toast));

            return controller;
        }

        public void RemoveWin10Toast(string tag)
        {
            Executers.InUiSync(() => RemoveWin10ToastInternal(tag));
        }

        public List<string> GetToastTagsInActionCenter()
        {
            return Executers.InUiSync(() => _internalToastFactory.GetToastTagsInActionCenter());
        }

        public List<IToastNotification> GetToastsInActionCenter()
        {
            return Executers.InUiSync(() => _internalToastFactory.GetToastsInActionCenter());
        }

        private IToastController ShowWin10ToastInternal(DefaultWinAppToastDataBase toast)
        {
            var toastController = _internalToastFactory.ShowToast(toast);
            if (toastController == null)
            {
                Trace.TraceWarning("Null toast controller returned from ShowWin10Toast");
                return null;
            }
            return CreateAndStoreController(toast.Tag, toastController);
        }

        private IToastController UpdateWin10ToastInternal(DefaultWinAppToastDataBase toast)
        {
            var toastController = _internalToastFactory.UpdateToast(toast);
            if (toastController == null)
            {
                Trace.TraceWarning("Null toast controller returned from UpdateWin10Toast");
                return null;
            }
            return CreateAndStoreController(toast.Tag, toastController);
        }

        private void RemoveWin10ToastInternal(string tag)
        {
            TryDisableController(tag);
            _internalToastFactory.RemoveToast(tag);
        }

        private static void TryDisableController(string tag)
        {
            // LastOrDefault returns the newest entry with this tag. With no match it yields a
            // default pair whose Value is null, so the next line does nothing.
            var controller = LastThreeShowedToasts.LastOrDefault(kv => string.Equals(kv.Key, tag));
            controller.Value?.ManuallyRemoved();
        }

        private static IToastController CreateAndStoreController(string tag, ToastController toastController)
        {
            // After a fourth toast the count is 4, so one Dequeue drops the oldest and three
            // remain.
            LastThreeShowedToasts.Enqueue(new KeyValuePair<string, ToastController>(tag, toastController));
            // Оставляю лишь 3 последних
            while (LastThreeShowedToasts.Count > 3)
            {
                LastThreeShowedToasts.Dequeue();
            }
            return toastController;
        }
    }
}
