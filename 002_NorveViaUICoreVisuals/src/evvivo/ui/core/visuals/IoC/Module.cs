/*
 * Registers this assembly's descriptor parts registrar with the IoC framework.
 * CoreDescriptorPartsRegistrar is registered as itself with a keyed lifetime, and
 * IDescriptorPartsRegistrar is mapped onto that concrete type.
 */
namespace evvivo.ui.core.visuals.IoC
{
	using NorveVia.UI.Core.Visuals.Statistic;
	using NorveVia.UI.Framework.IoC.Lifetime;
	using NorveVia.UI.Framework.IoC.Modularity;
	using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
	using NorveVia.UI.Framework.UiKit.Diagnostics;
	using System.Collections.Generic;

	public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
	{
		public override string AssemblyName => "evvivo.ui.core.visuals";

		protected override void FillRegistrations( IList<BaseRegistrationDescriptor> registrations )
		{
			registrations.Add( new TypeRegistrationDescriptor( typeof(CoreDescriptorPartsRegistrar), typeof(CoreDescriptorPartsRegistrar), LifetimeType.Keyed ) );
			// The map names CoreDescriptorPartsRegistrar, whose concrete registration is added on
			// the line above.
			registrations.Add( new MapRegistrationDescriptor( typeof(IDescriptorPartsRegistrar), typeof(CoreDescriptorPartsRegistrar) ) );
		}
	}
}
