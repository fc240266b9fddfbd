/*
 * Declares the IoC module for this assembly under its assembly name and adds no registrations to
 * the list it is given.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;

namespace evvivo.ui.platform.reports.model.IoC;
public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
{
    public override string AssemblyName { get; } = "evvivo.ui.platform.reports.model";

    protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
    {
    }
}
