using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Storage.KeyValue;

namespace NorveVia.UI.Framework.Storage
{
    /// <summary>
    /// Base of objects whose properties are kept in an <see cref="IKeyValueStorage"/>, each under its
    /// property name. A property read is cached as its <see cref="PersistentStorageAttribute"/> says;
    /// a save updates the cache.
    /// </summary>
    public abstract class PersistentStorageBase
    {
        private readonly IKeyValueStorage _storage;
        private readonly Dictionary<string, object> _cache = new Dictionary<string, object>();

        /// <summary>
        /// Raised after a property save stored its value, with the property's name and the new value.
        /// </summary>
        public event Action<string, object> Changed = delegate { };

        protected PersistentStorageBase(IKeyValueStorage storage)
        {
            _storage = Guard.EnsureArgumentIsNotNull(storage);
        }

        /// <summary>
        /// The stored value of the key, or null.
        /// </summary>
        protected object Read(string key) => _storage.GetValue(key, null);

        /// <summary>
        /// Stores the value under the key; returns whether it was stored.
        /// </summary>
        protected bool Save(string key, object value) => _storage.SetValue(key, value);

        /// <summary>
        /// The stored value of the property that the expression reads, converted to its type, or the
        /// default value of its attribute while nothing (or nothing convertible) is stored.
        /// </summary>
        protected T Read<T>(Expression<Func<T>> property)
        {
            var (name, attribute) = Describe(property);
            lock (_cache)
            {
                if (_cache.TryGetValue(name, out var cached))
                {
                    var value = cached is WeakReference weak ? weak.Target : cached;
                    if (value is T typed)
                    {
                        return typed;
                    }
                }
            }

            var defaultValue = ConvertTo<T>(attribute?.DefaultValue, default);
            var result = ConvertTo(_storage.GetValue(name, null), defaultValue);
            Remember(name, attribute, result);
            return result;
        }

        /// <summary>
        /// Stores the value of the property that the expression reads; returns whether it was stored.
        /// </summary>
        protected bool Save<T>(Expression<Func<T>> property, T value)
        {
            var (name, attribute) = Describe(property);
            object stored = value is bool flag ? (flag ? 1 : 0) : value is Enum ? Convert.ToInt32(value, CultureInfo.InvariantCulture) : value;
            if (!_storage.SetValue(name, stored))
            {
                return false;
            }

            Remember(name, attribute, value);
            Changed(name, value);
            return true;
        }

        private void Remember<T>(string name, PersistentStorageAttribute attribute, T value)
        {
            lock (_cache)
            {
                _cache[name] = attribute?.UseWeakReference == true ? new WeakReference(value) : value;
            }
        }

        private static (string, PersistentStorageAttribute) Describe<T>(Expression<Func<T>> property)
        {
            var member = (Guard.EnsureArgumentIsNotNull(property).Body as MemberExpression)?.Member
                ?? throw new ArgumentException("The expression must read a property.", nameof(property));
            return (member.Name, member.GetCustomAttribute<PersistentStorageAttribute>(inherit: true));
        }

        /// <summary>
        /// Registry values come back as strings or numbers; they are converted to the property's type.
        /// </summary>
        private static T ConvertTo<T>(object value, T fallback)
        {
            if (value == null)
            {
                return fallback;
            }

            if (value is T typed)
            {
                return typed;
            }

            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            try
            {
                if (type == typeof(bool))
                {
                    return (T)(object)(value is string text && bool.TryParse(text, out var parsed) ? parsed : Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0);
                }

                if (type.IsEnum)
                {
                    return (T)Enum.ToObject(type, Convert.ToInt64(value, CultureInfo.InvariantCulture));
                }

                if (value is string s)
                {
                    return (T)TypeDescriptor.GetConverter(type).ConvertFromInvariantString(s);
                }

                return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception exception) when (exception is FormatException || exception is InvalidCastException || exception is OverflowException || exception is NotSupportedException || exception is ArgumentException)
            {
                return fallback;
            }
        }
    }
}
