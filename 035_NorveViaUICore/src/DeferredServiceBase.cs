/*
 * Delays resolving a service until it is first asked for; the synchronous and task-based getters
 * share one Lazy, so after the first successful resolve they both return the same cached instance.
 */
using System;
using System.Threading.Tasks;

using NorveVia.UI.Framework.IoC;

namespace NorveVia.UI.Core
{

	public abstract class DeferredServiceBase<TService>
	{
		protected readonly IUnityContainer Container;
		protected readonly Lazy<TService> ServiceHolder;

		protected abstract TService Resolve();


		protected DeferredServiceBase(IUnityContainer container)
		{
			Container = container;
			// Resolve is virtual but only runs when the Lazy is first read, never in the
			// constructor.
			ServiceHolder = new Lazy<TService>(Resolve);
		}

		public Task<TService> GetInstanceAsync()
		{
			// The first resolve then happens on a thread-pool thread rather than the caller's.
			return Task.Factory.StartNew(() => ServiceHolder.Value);
		}

		public TService GetInstanceSync()
		{
			return ServiceHolder.Value;
		}

	}
}
