using System;
using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Diagnostics
{
    /// <summary>
    /// Builds textual descriptors for visual tree nodes.
    /// </summary>
    public interface IVisualTreeDescriptorService
    {
        /// <summary>
        /// Builds a path descriptor for the element.
        /// </summary>
        string GetPathDescriptor(DependencyObject element);

        /// <summary>
        /// Returns a short human-readable descriptor of the element.
        /// </summary>
        string GetElementDescriptor(DependencyObject element);

        /// <summary>
        /// Returns <see langword="true"/> if the element is significant enough
        /// to participate in the path.
        /// </summary>
        bool IsSignificant(DependencyObject element);

        /// <summary>
        /// Registers descriptor parts for elements of type <typeparamref name="TElement"/>.
        /// </summary>
        void RegisterParts<TElement>(params DescriptorPartProvider[] partProviders)
            where TElement : DependencyObject;

        /// <summary>
        /// Adds parts to the existing registration of
        /// <typeparamref name="TElement"/> instead of creating a new one.
        /// </summary>
        void AddParts<TElement>(params DescriptorPartProvider[] partProviders)
            where TElement : DependencyObject;

        /// <summary>
        /// Registers an additional exclusion predicate.
        /// </summary>
        void RegisterExclusion(Func<DependencyObject, bool> isExcluded);
    }
}
