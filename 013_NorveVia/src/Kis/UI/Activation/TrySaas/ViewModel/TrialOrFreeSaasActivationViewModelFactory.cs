/*
 * Resolves wizard page view models from the Unity container, which supplies all of their
 * constructor dependencies.
 */
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Kis.UI.Activation.TrySaas.ViewModel
{
	public class TrialOrFreeSaasActivationViewModelFactory
	{
		private readonly IUnityContainer _container;

		public TrialOrFreeSaasActivationViewModelFactory(IUnityContainer container)
		{
			Guard.ArgumentIsNotNull(container, "container");

			_container = container;
		}

		public TPage Create<TPage>()
			where TPage : BaseTrialOrFreeSaasActivationViewModel
		{
			return _container.Resolve<TPage>();
		}

		/// <summary>
		/// The DependencyOverride places the given handler instance into the page constructor's
		/// THandler parameter. Each page therefore gets the handler object from the current
		/// callback instead of a container registration.
		/// </summary>
		public TPage Create<TPage, THandler>(THandler handler)
			where TPage : BaseTrialOrFreeSaasActivationViewModel<THandler>
			where THandler : class, IUnknownInterface
		{
			return _container.Resolve<TPage>(
				new DependencyOverride(typeof (THandler), handler));
		}
	}
}
