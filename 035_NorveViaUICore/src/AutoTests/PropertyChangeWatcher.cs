using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.AutoTests
{
    /// <summary>
    /// Класс для отслеживания значений свойств объекта, для которого вызывается 
    /// При создании класса:
    ///  Регистрируется обработчик на событие объекта INotifyPropertyChanged.PropertyChanged
    ///  Составляется список свойств объекта через рефлексию
    /// </summary>
    public sealed class PropertyChangeWatcher
    {
        private readonly INotifyPropertyChanged _notifyPropertyChanged;
        private readonly PropertyInfo[] _properties;

        /// <summary>
        /// Старт отслеживания состояния свойств объекта
        /// </summary>
        public static PropertyChangeWatcher StartWatching(INotifyPropertyChanged notifyPropertyChanged)
        {
            return new PropertyChangeWatcher(notifyPropertyChanged);
        }

        /// <summary>
        /// Возникает, при каждом вызове события INotifyPropertyChanged.PropertyChanged для отслеживаемого объекта
        /// </summary>
        public event EventHandler<PropertyChangeInfoEventArgs> PropertyChanged = delegate { };

        /// <summary>
        /// The watcher subscribes and never unsubscribes, so it stays referenced for as long as the
        /// watched object lives.
        /// </summary>
        private PropertyChangeWatcher(INotifyPropertyChanged notifyPropertyChanged)
        {
            notifyPropertyChanged.ArgumentIsNotNull();

            _notifyPropertyChanged = notifyPropertyChanged;

            // The property list is taken once from the runtime type, so properties are looked up
            // on the actual object rather than the declared interface.
            _properties = notifyPropertyChanged.GetType().GetProperties(
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy | BindingFlags.GetProperty);

            notifyPropertyChanged.PropertyChanged += OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Получаем новые значения свойства, о котором сообщает событие PropertyChanged,
            // или всех свойств, если от PropertyChanged значение свойства не указано
            foreach (var newValue in GetNewValues(propertyChangedEventArgs.PropertyName))
                // Отсылаем PropertyChanged для каждого свойства
                PropertyChanged(this, new PropertyChangeInfoEventArgs(newValue.Key, newValue.Value));
        }

        private IEnumerable<KeyValuePair<string, object>> GetNewValues(string propertyName)
        {
            // A null or empty name means all properties changed, so every readable non-indexed public property is read;
            // ToArray reads them all right away.
            if (string.IsNullOrEmpty(propertyName))
                return _properties.Where(p => p.CanRead && p.GetGetMethod() != null && p.GetIndexParameters().Length == 0)
                    .Select(p => new KeyValuePair<string, object>(p.Name, p.GetValue(_notifyPropertyChanged, null)))
                    .ToArray();

            // A name that matches no public property, such as one raised for a non-public member,
            // produces no events.
            var property = _properties.FirstOrDefault(o => o.Name == propertyName);

            return property == null
                ? Enumerable.Empty<KeyValuePair<string, object>>()
                : new[] {new KeyValuePair<string, object>(propertyName, property.GetValue(_notifyPropertyChanged, null))};
        }
    }
}
