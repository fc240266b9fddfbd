using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Collections.Concurrent;
using NorveVia.UI.Framework.UiKit.Localization.Exceptions;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer
{
    /// <summary>
    /// Creates a localizer once per scope and type and hands out the cached one afterwards.
    /// </summary>
    public abstract class LocalizerFactoryBase : ILocalizerFactory
    {
        private readonly ConcurrentDictionary<LocalizerKey, ILocalizer> _localizers = new ConcurrentDictionary<LocalizerKey, ILocalizer>();

        public ILocalizer Resolve(string scope, Type localizerType)
        {
            var key = CreateLocalizerKey(scope, localizerType);
            return _localizers.GetOrAdd(key, k => CreateLocalizer(scope, k.Type));
        }

        public T Resolve<T>(string scope) where T : class, ILocalizer
        {
            var localizer = Resolve(scope, typeof(T));
            return localizer as T ?? throw new LocException($"The localizer of scope '{scope}' is {localizer?.GetType().FullName}, not {typeof(T).FullName}");
        }

        public virtual void ResetCache()
        {
            foreach (var localizer in _localizers.Values)
            {
                localizer.ResetCache();
            }

            _localizers.Clear();
        }

        protected virtual LocalizerKey CreateLocalizerKey(string scope, Type type) => new LocalizerKey(scope, type);

        protected abstract ILocalizer CreateLocalizer(string scope, Type localizerType);
    }
}
