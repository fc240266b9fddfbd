using System;
using System.Collections.Generic;
using System.Reflection;
using NorveVia.Setup.UI.Visuals.Controls;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Application;
using NorveVia.UI.Framework.Automation.Core.Attributes;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
using NorveVia.UI.Framework.UiKit;
using NorveVia.UI.Framework.UiKit.Controls;

namespace evvivo.setup.ui.visuals.IoC {
  /// <summary>
  /// Module for the "evvivo.setup.ui.visuals" assembly. It only reports the assembly name and
  /// adds no registrations of its own.
  /// </summary>
  public sealed class Module : global::NorveVia.UI.Framework.IoC.Modularity.Module {
    public override String AssemblyName {
      get { return /*Loc*/"evvivo.setup.ui.visuals"; }
    }

    /// <summary>
    /// This is left empty on purpose, so this module puts nothing into the container.
    /// </summary>
    protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
    {
    }

    public Module():
    base()
    { }
  }
}
