namespace NorveVia.UI.Core.Shared.Wpf.Common
{
    using System;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Raises <see cref="ValueChanged"/> when a dependency property of an object changes, by binding that
    /// property to one of its own; IconSizeSelectionBehavior watches a Path's Style with it.
    /// </summary>
    public sealed class DependencyPropertyChangeNotifier : DependencyObject, IDisposable
    {
        private static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value",
            typeof(object),
            typeof(DependencyPropertyChangeNotifier),
            new FrameworkPropertyMetadata(null, OnValueChanged));

        private readonly WeakReference<DependencyObject> _propertySource;

        public DependencyPropertyChangeNotifier(DependencyObject propertySource, DependencyProperty property)
        {
            Guard.ArgumentIsNotNull(propertySource, null, nameof(propertySource));
            Guard.ArgumentIsNotNull(property, null, nameof(property));

            _propertySource = new WeakReference<DependencyObject>(propertySource);
            var binding = new Binding
            {
                Path = new PropertyPath(property),
                Mode = BindingMode.OneWay,
                Source = propertySource
            };
            BindingOperations.SetBinding(this, ValueProperty, binding);
        }

        public event EventHandler ValueChanged;

        public DependencyObject PropertySource => _propertySource.TryGetTarget(out var source) ? source : null;

        public object Value => GetValue(ValueProperty);

        public void Dispose()
        {
            BindingOperations.ClearBinding(this, ValueProperty);
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var notifier = (DependencyPropertyChangeNotifier)d;
            // The sender is the watched object, as the handlers of IconSizeSelectionBehavior expect.
            notifier.ValueChanged?.Invoke(notifier.PropertySource, EventArgs.Empty);
        }
    }
}
