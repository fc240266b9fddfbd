using System;
using System.Threading;
using System.Windows;

namespace NorveVia.UI.Framework.Disposables
{
    /// <summary>
    /// A lifetime shared by a visual tree: a window or a region view initializes one, every element
    /// below it finds it through an inherited property, and disposing the root element's context
    /// tells them all (through <see cref="Disposed"/>) to release what they hold.
    /// </summary>
    public sealed class DispositionContext : IDisposable
    {
        private int _isDisposed;

        /// <summary>
        /// Raised once, on the first Dispose.
        /// </summary>
        public event EventHandler Disposed;

        public bool IsDisposed => _isDisposed != 0;

        /// <summary>
        /// The context of the element or of its nearest ancestor that has one; null when none has.
        /// </summary>
        public static DispositionContext Get(DependencyObject element)
        {
            return element == null ? null : FrameworkElementDispositionContext.GetContext(element);
        }

        /// <summary>
        /// Gives the element a new context of its own, which its descendants inherit.
        /// </summary>
        public static void Initialize(FrameworkElement element)
        {
            if (element == null)
                throw new ArgumentNullException(nameof(element));

            FrameworkElementDispositionContext.SetContext(element, new DispositionContext());
        }

        /// <summary>
        /// Disposes the context that the element itself holds (not an inherited one) and takes it
        /// off the element.
        /// </summary>
        public static void Dispose(FrameworkElement element)
        {
            if (element == null)
                throw new ArgumentNullException(nameof(element));

            if (element.ReadLocalValue(FrameworkElementDispositionContext.ContextProperty) is not DispositionContext context)
                return;

            element.ClearValue(FrameworkElementDispositionContext.ContextProperty);
            context.Dispose();
        }

        public void Dispose()
        {
            if (Interlocked.Exchange(ref _isDisposed, 1) != 0)
                return;

            EventHandler handler = Disposed;
            Disposed = null;
            handler?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Holds the inherited attached property that carries a <see cref="DispositionContext"/> down
    /// the visual tree.
    /// </summary>
    public static class FrameworkElementDispositionContext
    {
        public static readonly DependencyProperty ContextProperty = DependencyProperty.RegisterAttached(
            "Context",
            typeof(DispositionContext),
            typeof(FrameworkElementDispositionContext),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static DispositionContext GetContext(DependencyObject element) => (DispositionContext)element.GetValue(ContextProperty);

        public static void SetContext(DependencyObject element, DispositionContext value) => element.SetValue(ContextProperty, value);
    }
}
