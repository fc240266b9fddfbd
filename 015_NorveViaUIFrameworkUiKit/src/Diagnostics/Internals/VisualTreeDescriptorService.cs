/*
 * Turns WPF elements into text descriptors. Each element becomes a bracketed segment of
 * space-separated parts, and a path descriptor joins the segments of an element and its
 * significant ancestors with dots. Part providers and exclusions sit in a private registry that
 * the injected registrar fills during construction. Failures in either are traced and ignored.
 */
using NorveVia.UI.Framework.UiKit.Services;
using NorveVia.UI.Framework.Log;

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;

namespace NorveVia.UI.Framework.UiKit.Diagnostics.Internals
{
	/// <summary>
	/// Default descriptor service implementation.
	/// </summary>
	[RegisterType(LifetimeType.Transient, typeof(IVisualTreeDescriptorService))]
	internal sealed class VisualTreeDescriptorService : IVisualTreeDescriptorService
	{
		private readonly ComponentTracer _tracer;
		private readonly DescriptorRegistry _registry = new DescriptorRegistry();

		public VisualTreeDescriptorService(IDescriptorPartsRegistrar partsRegistrar)
		{
			Guard.ArgumentIsNotNull(partsRegistrar, null, "partsRegistrar");

			_tracer = ComponentTracer.Get(UIKitComponentTracers.Diagnostics, this, false);
			// RegisterTo runs inside the constructor, so a registrar that registers the same type
			// twice makes construction throw.
			partsRegistrar.RegisterTo(this);
		}

		public string GetPathDescriptor(DependencyObject element)
		{
			// The element itself is always included, even when it is not significant. Ancestors
			// from logical and visual traversal are kept only if IsSignificant returns true, and
			// after Reverse the element's own segment comes last.
			Guard.ArgumentIsNotNull(element, null, "element");

			List<string> descriptors = new List<string>
			{
				GetElementDescriptor(element),
			};

			IEnumerable<DependencyObject> parents = TraverseService.TraverseParents(element, null,
				TraverseParentOptions.LogicalTraverse | TraverseParentOptions.VisualTraverse);

			foreach (DependencyObject parent in parents)
			{
				if (IsSignificant(parent))
				{
					descriptors.Add(GetElementDescriptor(parent));
				}
			}

			descriptors.Reverse();
			return String.Join(DescriptorPartFormatter.SegmentSeparator, descriptors.ToArray());
		}

		/// <summary>
		/// Parts are passed through Normalize, so they hold no brackets or whitespace, which keeps
		/// the brackets and single-space separators unambiguous. For example, a Button with
		/// localization scope Common and key Save gives [Button LOC:Common_Save].
		/// </summary>
		public string GetElementDescriptor(DependencyObject element)
		{
			Guard.ArgumentIsNotNull(element, null, "element");

			StringBuilder buffer = new StringBuilder();
			buffer.Append(DescriptorPartFormatter.SegmentPrefix);

			bool isFirstPart = true;
			foreach (string part in GetParts(element))
			{
				if (!isFirstPart)
				{
					buffer.Append(DescriptorPartFormatter.PartSeparator);
				}

				buffer.Append(part);
				isFirstPart = false;
			}

			buffer.Append(DescriptorPartFormatter.SegmentSuffix);

			return buffer.ToString();
		}

		public bool IsSignificant(DependencyObject element)
		{
			Guard.ArgumentIsNotNull(element, null, "element");

			VisualTreeDescriptorPolicy policy = VisualTreeDescriptorProps.GetPolicy(element);
			// Skip and any matching exclusion win over Include.
			if (policy == VisualTreeDescriptorPolicy.Skip || IsExcluded(element))
			{
				return false;
			}

			bool hasTag = GetTag(element) != null;

			// Otherwise an element counts when Include forces it, when it has a tag, or when its
			// type or a base type has registrations, even empty ones.
			return policy == VisualTreeDescriptorPolicy.Include
				|| hasTag
				|| _registry.Resolve(element.GetType()) != null;
		}

		/// <summary>
		/// Throws InvalidOperationException if the type already has registrations, while AddParts
		/// appends instead. Both clear the resolution cache.
		/// </summary>
		public void RegisterParts<TElement>(params DescriptorPartProvider[] partProviders) where TElement : DependencyObject
		{
			_registry.RegisterParts(typeof(TElement), partProviders, append: false);
		}

		public void AddParts<TElement>(params DescriptorPartProvider[] partProviders) where TElement : DependencyObject
		{
			_registry.RegisterParts(typeof(TElement), partProviders, append: true);
		}

		public void RegisterExclusion(Func<DependencyObject, bool> isExcluded)
		{
			_registry.RegisterExclusion(isExcluded);
		}

		private IEnumerable<string> GetParts(DependencyObject element)
		{
			List<string> parts = new List<string>();

			// The type name comes first, then the tag, then provider parts in resolution order,
			// with base-type registrations before derived ones.
			AddPart(parts, element.DependencyObjectType.Name);
			AddPart(parts, GetTag(element));

			IList<DescriptorPartProvider> partProviders = _registry.Resolve(element.GetType());
			if (partProviders != null)
			{
				foreach (DescriptorPartProvider partProvider in partProviders)
				{
					AddPart(parts, InvokePartProvider(partProvider, element));
				}
			}

			return parts;
		}

		private bool IsExcluded(DependencyObject element)
		{
			// Reads the current Exclusions snapshot, which the registry replaces rather than
			// changes in place. A predicate that throws is traced and counted as not excluding,
			// and later predicates still run.
			foreach (Func<DependencyObject, bool> isExcluded in _registry.Exclusions)
			{
				try
				{
					if (isExcluded(element))
					{
						return true;
					}
				}
				catch (Exception exception)
				{
					_tracer.TraceError($"Failed to evaluate a visual tree descriptor exclusion: {exception}");
				}
			}

			return false;
		}

		private string InvokePartProvider(DescriptorPartProvider partProvider, DependencyObject element)
		{
			// A failing provider yields null, which AddPart drops, so one broken provider does not
			// lose the rest of the segment.
			try
			{
				return partProvider(element);
			}
			catch (Exception exception)
			{
				_tracer.TraceError($"Failed to build a descriptor part for '{element.DependencyObjectType.Name}': {exception}");
				return null;
			}
		}

		private static string GetTag(DependencyObject element)
		{
			return DescriptorPartFormatter.FormatTag(VisualTreeDescriptorProps.GetName(element),
				VisualTreeDescriptorProps.GetInfo(element));
		}

		private static void AddPart(List<string> parts, string part)
		{
			string normalized = DescriptorPartFormatter.Normalize(part);
			if (normalized != null)
			{
				parts.Add(normalized);
			}
		}
	}
}
