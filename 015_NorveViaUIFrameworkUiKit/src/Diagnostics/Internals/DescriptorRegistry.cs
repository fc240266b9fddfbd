using NorveVia.UI.Framework.Guards;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Diagnostics.Internals
{
	/// <summary>
	/// Stores descriptor part providers registrations per element type and resolves them
	/// with respect to inheritance. Exclusions use copy-on-add semantics, so they can be
	/// safely enumerated while new exclusions are being registered.
	/// </summary>
	internal sealed class DescriptorRegistry
	{
		private readonly Dictionary<Type, List<DescriptorPartProvider>> _registrations
			= new Dictionary<Type, List<DescriptorPartProvider>>();

		private readonly Dictionary<Type, IList<DescriptorPartProvider>> _resolutionCache
			= new Dictionary<Type, IList<DescriptorPartProvider>>();

		private readonly object _syncRoot = new object();

		public IList<Func<DependencyObject, bool>> Exclusions
		{
			get;
			private set;
		} = new List<Func<DependencyObject, bool>>();

		public void RegisterParts(Type elementType, IEnumerable<DescriptorPartProvider> partProviders, bool append)
		{
			Guard.ArgumentIsNotNull(elementType, null, "elementType");
			Guard.ArgumentIsNotNull(partProviders, null, "partProviders");

			lock (_syncRoot)
			{
				if (!_registrations.TryGetValue(elementType, out List<DescriptorPartProvider> registeredProviders))
				{
					registeredProviders = new List<DescriptorPartProvider>();
					_registrations[elementType] = registeredProviders;
				}
				else if (!append)
				{
					throw new InvalidOperationException($"Descriptor parts for '{elementType.Name}' are already registered. Use AddParts to extend them.");
				}

				registeredProviders.AddRange(partProviders);
				_resolutionCache.Clear();
			}
		}

		public void RegisterExclusion(Func<DependencyObject, bool> isExcluded)
		{
			Guard.ArgumentIsNotNull(isExcluded, null, "isExcluded");

			lock (_syncRoot)
			{
				Exclusions = new List<Func<DependencyObject, bool>>(Exclusions) { isExcluded };
			}
		}

		/// <summary>
		/// Resolves descriptor parts for the given element type, combining registrations made
		/// for every type within its inheritance hierarchy. Returns <see langword="null"/> when
		/// no registrations exist for the given type.
		/// </summary>
		public IList<DescriptorPartProvider> Resolve(Type elementType)
		{
			Guard.ArgumentIsNotNull(elementType, null, "elementType");

			lock (_syncRoot)
			{
				if (!_resolutionCache.TryGetValue(elementType, out IList<DescriptorPartProvider> resolved))
				{
					resolved = Find(elementType);
					_resolutionCache[elementType] = resolved;
				}

				return resolved;
			}
		}

		private IList<DescriptorPartProvider> Find(Type elementType)
		{
			List<List<DescriptorPartProvider>> candidates = new List<List<DescriptorPartProvider>>();

			for (Type type = elementType; type != null; type = type.BaseType)
			{
				if (_registrations.TryGetValue(type, out List<DescriptorPartProvider> typeRegistrations))
				{
					candidates.Insert(0, typeRegistrations);
				}
			}

			return candidates.Count == 0
				? null
				: candidates.SelectMany(partProviders => partProviders).ToList();
		}
	}
}
