using System;
using System.Collections.Generic;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Toasts;
using NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop;
using Xunit;

namespace NorveVia.Tests.Platform
{
    public class ToastFactoryCreatorTests
    {
        public sealed class WorkingFactory : IWinToastQueueWrapper
        {
            public IToastController ShowWinToast(XmlPayloadToastDataBase e) => null;

            public IToastController UpdateWinToast(XmlPayloadToastDataBase e) => null;

            public void RemoveWinToast(string tag)
            {
            }

            public List<IToastNotification> GetToastsInActionCenter() => new List<IToastNotification>();
        }

        public sealed class FailingFactory : IWinToastQueueWrapper
        {
            public FailingFactory() => throw new InvalidOperationException("no notifier");

            public IToastController ShowWinToast(XmlPayloadToastDataBase e) => null;

            public IToastController UpdateWinToast(XmlPayloadToastDataBase e) => null;

            public void RemoveWinToast(string tag)
            {
            }

            public List<IToastNotification> GetToastsInActionCenter() => new List<IToastNotification>();
        }

        private sealed class Listener : IToastEventListener
        {
            public int NullActivations { get; private set; }

            public void OnNullToastActivated() => NullActivations++;
            public void OnActivated() { }
            public void OnDismissedByApplication() { }
            public void OnDismissedByUser() { }
            public void OnDismissedByTimeout() { }
            public void OnFailed(Exception e) { }
        }

        [Fact]
        public void AFactoryThatCannotBeBuiltGivesTheNullWrapperWhichAnswersTheListenerAtOnce()
        {
            var container = new UnityContainer();

            Assert.IsType<WorkingFactory>(ToastFactoryCreator.CreateWinToastFactory<WorkingFactory>(container));

            var fallback = ToastFactoryCreator.CreateWinToastFactory<FailingFactory>(container);
            var wrapper = Assert.IsType<NullToastQueueWrapper>(fallback);
            var listener = new Listener();
            var controller = wrapper.ShowToast("caption", "description", null, listener);

            Assert.Equal(1, listener.NullActivations);
            Assert.False(controller.HasToastDisappeared);
            Assert.Empty(wrapper.GetToastsInActionCenter());
        }
    }
}
