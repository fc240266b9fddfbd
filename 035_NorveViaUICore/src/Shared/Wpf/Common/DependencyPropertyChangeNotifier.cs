namespace NorveVia.UI.Core.Shared.Wpf.Common
{
    using System;
    using System.Windows;
    using NorveVia.UI.Framework.UiKit.Services;

    /// <summary>
    /// Raises <see cref="ValueChanged"/>, with the watched object as sender, when a dependency property of
    /// that object changes; IconSizeSelectionBehavior watches a Path's Style with it. The watching is
    /// UiKit's <see cref="PropertyChangeNotifier"/>.
    /// </summary>
    public sealed class DependencyPropertyChangeNotifier : IDisposable
    {
        private readonly PropertyChangeNotifier _notifier;

        public DependencyPropertyChangeNotifier(DependencyObject propertySource, DependencyProperty property)
        {
            _notifier = new PropertyChangeNotifier(propertySource, property);
            _notifier.ValueChanged += (source, oldValue, newValue) => ValueChanged?.Invoke(source, EventArgs.Empty);
        }

        public event EventHandler ValueChanged;

        public void Dispose() => _notifier.Dispose();
    }
}
