/*
 * Disposes a Lottie animation view when the disposition context found for it is disposed. On each
 * Loaded it looks up the context and moves its Disposed subscription there if the context changed,
 * keeping at most one subscription at a time. Detaching drops both the Loaded and the Disposed
 * handlers.
 */
using NorveVia.Lottie;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;
using NorveVia.UI.Framework.UiKit.Windows;
using System.Windows;

namespace NorveVia.UI.Core.Visuals.Lottie
{
    public sealed class LottieDispositionContextBehavior : Behavior<LottieAnimationView, LottieDispositionContextBehavior>
    {
        private DispositionContext? _dispositionContext;

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.NotNull(nameof(AssociatedObject)).Loaded += OnLoaded;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.NotNull(nameof(AssociatedObject)).Loaded -= OnLoaded;
            if (_dispositionContext != null)
            {
                _dispositionContext.Disposed -= OnContextDisposed;
                _dispositionContext = null;
            }
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            SubscribeToFrameworkElementDispositionContext();
        }

        private void SubscribeToFrameworkElementDispositionContext()
        {
            // Looked up on every Loaded, since a WPF element raises Loaded each time it enters the
            // tree.
            var source = DispositionContext.Get(this);
            if (source == null)
                return;

            // Same context as before means the handler is already subscribed, so a repeated Loaded
            // adds no second handler.
            if (_dispositionContext == source)
                return;

            if (_dispositionContext != null)
            {
                _dispositionContext.Disposed -= OnContextDisposed;
                _dispositionContext = null;
            }

            source.Disposed += OnContextDisposed;
            _dispositionContext = source;
        }

        private void OnContextDisposed(object? sender, System.EventArgs e)
        {
            // Unsubscribes before disposing, so the handler holds no reference to the finished
            // context.
            if (_dispositionContext != null)
            {
                _dispositionContext.Disposed -= OnContextDisposed;
                _dispositionContext = null;
            }
            AssociatedObject?.Dispose();
        }
    }
}
