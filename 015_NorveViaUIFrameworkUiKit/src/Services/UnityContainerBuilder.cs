using System.Collections.Generic;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;

namespace NorveVia.UI.Framework.UiKit.Services;

/// <summary>
/// Registers the UI kit's services in a container that the module loader does not fill.
/// </summary>
public static class UnityContainerBuilder
{
    /// <summary>
    /// Adds each registration of the UI kit's module whose service the container does not hold yet,
    /// so services the caller registered before (its statistics sender, its theme storage) stay.
    /// </summary>
    public static void BuildUiKitServices(IUnityContainer container)
    {
        var registrations = new List<BaseRegistrationDescriptor>();
        new evvivo.ui.framework.uikit.IoC.Module().AddRegistrationsTo(registrations);

        var registeredBefore = new HashSet<RegistrationKey>();
        foreach (var registration in registrations)
        {
            var key = registration.Key;
            if (container.IsTypeRegistered(key.ServiceType, string.IsNullOrEmpty(key.Name) ? null : key.Name))
                registeredBefore.Add(key);
        }

        // Type registrations go before maps, as the module loader applies them.
        foreach (var registration in registrations.OrderBy(registration => registration.ApplyOrder))
        {
            if (!registeredBefore.Contains(registration.Key))
                registration.ApplyTo(container);
        }
    }
}
