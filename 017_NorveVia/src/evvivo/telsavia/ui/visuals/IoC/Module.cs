/*
 * Names the module's assembly for the modularity framework and contributes no registrations.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;

namespace evvivo.telsavia.ui.visuals.IoC
{
	public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
	{
		public override string AssemblyName
			=> "evvivo.telsavia.ui.visuals";

		/// <summary>
		/// Adds nothing, so the list passed in stays as the caller left it.
		/// </summary>
		protected override void FillRegistrations( IList<BaseRegistrationDescriptor> registrations )
		{
		}
	}
}
