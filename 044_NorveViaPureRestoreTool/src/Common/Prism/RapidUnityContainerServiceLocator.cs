/*
 * Adapts an IUnityContainer to the CommonServiceLocator IServiceLocator interface. Each lookup,
 * keyed or not, is forwarded to the container's Resolve.
 */
using System;
using System.Collections.Generic;

using CommonServiceLocator;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Pure.RestoreTool.Common.Prism
{
	public sealed class RapidUnityContainerServiceLocator : IServiceLocator
	{
		private readonly IUnityContainer _rapidUnityContainer;

		public RapidUnityContainerServiceLocator(IUnityContainer rapidUnityContainer)
		{
			_rapidUnityContainer = rapidUnityContainer.EnsureArgumentIsNotNull();
		}

		#region IServiceLocator Members

		/// <summary>
		/// Wraps the one instance that Resolve yields in a single-element array. The Type overload
		/// below does the same.
		/// </summary>
		public IEnumerable<TService> GetAllInstances<TService>()
		{
			return new[] { _rapidUnityContainer.Resolve<TService>() };
		}

		public IEnumerable<object> GetAllInstances(Type serviceType)
		{
			return new[] { _rapidUnityContainer.Resolve(serviceType) };
		}

		public TService GetInstance<TService>(string key)
		{
			return _rapidUnityContainer.Resolve<TService>(key);
		}

		public TService GetInstance<TService>()
		{
			return _rapidUnityContainer.Resolve<TService>();
		}

		public object GetInstance(Type serviceType, string key)
		{
			return _rapidUnityContainer.Resolve(serviceType, key);
		}

		public object GetInstance(Type serviceType)
		{
			return _rapidUnityContainer.Resolve(serviceType);
		}

		#endregion

		#region IServiceProvider Members

		/// <summary>
		/// IServiceProvider lookups take the same path as GetInstance(Type), so both return
		/// whatever Resolve yields for the type.
		/// </summary>
		public object GetService(Type serviceType)
		{
			return _rapidUnityContainer.Resolve(serviceType);
		}

		#endregion
	}
}
