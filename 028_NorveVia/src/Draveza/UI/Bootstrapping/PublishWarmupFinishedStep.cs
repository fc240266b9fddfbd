using System;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    /// The last warm-up step: tells the product's warm-up observer that this UI process has
    /// finished warming up.
    /// </summary>
    public sealed class PublishWarmupFinishedStep : BaseInitializationStep
    {
        protected override void Execute(IUnityContainer container)
        {
            using (var observer = container.Resolve<IRemoteServiceLocator>().GetInterface<IUiWarmupObserver>())
            {
                observer.UiWarmupFinished(Environment.ProcessId);
            }
        }
    }
}
