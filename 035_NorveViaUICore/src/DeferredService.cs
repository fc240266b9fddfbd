/*
 * Supplies the lazy base with a resolve step that asks the container for the service type itself.
 */
using NorveVia.UI.Framework.IoC;

namespace NorveVia.UI.Core
{
	public sealed class DeferredService<TService> : DeferredServiceBase<TService>
	{
		public DeferredService(IUnityContainer container)
			: base(container)
		{
		}

		protected override TService Resolve()
		{
			return Container.Resolve<TService>();
		}
	}
}
