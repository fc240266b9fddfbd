/*
 * IoC module for an assembly; it registers nothing.
 */
namespace evvivo.draveza.bl.IoC;

using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors.Builders;

public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
{
    public Module()
    {
    }

    /// <summary>
    /// Name of the assembly this module is bound to.
    /// </summary>
    public override string AssemblyName { get; } = "evvivo.kis.bl";

    /// <summary>
    /// Left empty, so the module adds no registrations to the list.
    /// </summary>
    protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
    {
    }
}
