/*
 * Modularity module for the evvivo.setup.ui assembly that supplies its name and registers nothing.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;

namespace evvivo.setup.ui.IoC
{
  public sealed class Module : global::NorveVia.UI.Framework.IoC.Modularity.Module
  {
    public override string AssemblyName
    {
      get { return "evvivo.setup.ui"; }
    }

    /// <summary>
    /// Leaves the list unchanged, so this module contributes no registrations.
    /// </summary>
    protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
    {
    }
  }
}
