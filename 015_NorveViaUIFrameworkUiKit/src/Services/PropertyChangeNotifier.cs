using System;
using System.Windows;
using System.Windows.Data;

namespace NorveVia.UI.Framework.UiKit.Services
{
    /// <summary>
    /// Handler of a change of the watched property.
    /// </summary>
    public delegate void PropertyChangeNotifierHandler<in TSource, in TValue>(TSource source, TValue oldValue, TValue newValue);

    /// <summary>
    /// Watches one dependency property of one element and tells of each change of its value, until disposed.
    /// </summary>
    public class PropertyChangeNotifier<TSource, TValue> : IDisposable
        where TSource : DependencyObject
    {
        private readonly WeakReference<TSource> _source;
        private Listener _listener;

        public PropertyChangeNotifier(TSource source, DependencyProperty property)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (property == null)
            {
                throw new ArgumentNullException(nameof(property));
            }

            _source = new WeakReference<TSource>(source);
            _listener = new Listener(this);
            BindingOperations.SetBinding(_listener, Listener.ValueProperty, new Binding
            {
                Path = new PropertyPath(property),
                Source = source,
                Mode = BindingMode.OneWay
            });
        }

        public event PropertyChangeNotifierHandler<TSource, TValue> ValueChanged;

        /// <summary>
        /// The watched element, while it lives.
        /// </summary>
        public TSource PropertySource => _source.TryGetTarget(out var source) ? source : null;

        public void Dispose()
        {
            if (_listener != null)
            {
                BindingOperations.ClearBinding(_listener, Listener.ValueProperty);
                _listener = null;
            }
        }

        private void OnValueChanged(object oldValue, object newValue)
        {
            var source = PropertySource;
            if (source != null)
            {
                ValueChanged?.Invoke(source, (TValue)oldValue, (TValue)newValue);
            }
        }

        private sealed class Listener : DependencyObject
        {
            public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
                "Value", typeof(object), typeof(Listener), new PropertyMetadata(null, OnValueChanged));

            private readonly PropertyChangeNotifier<TSource, TValue> _owner;

            public Listener(PropertyChangeNotifier<TSource, TValue> owner)
            {
                _owner = owner;
            }

            private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) =>
                ((Listener)d)._owner.OnValueChanged(e.OldValue, e.NewValue);
        }
    }

    /// <summary>
    /// Watches one dependency property of one element, whatever their types.
    /// </summary>
    public sealed class PropertyChangeNotifier : PropertyChangeNotifier<DependencyObject, object>
    {
        public PropertyChangeNotifier(DependencyObject source, DependencyProperty property)
            : base(source, property)
        {
        }
    }
}
