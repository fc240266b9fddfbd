/*
 * Registers the IMdrBlobKeeper service and the MdrBlobStateEventsSubscription in the given Unity
 * container, after checking that the container is not null.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kes.UI.Mdr.Service
{
    public static class TypeRegistration
    {
        public static void Register(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));

            container.RegisterEkaService<IMdrBlobKeeper>();
            container.RegisterEkaService<MdrBlobStateEventsSubscription>();
        }
    }
}
