/*
 * Merges shared resource dictionaries, whose absolute URIs a subclass lists, into the running WPF
 * application's resources, working on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Platform.UI.Shell.Bootstrapping
{
    /// <summary>
    /// Шаг инициализации, добавляющий общие ресурсы к ресурсам приложения
    /// </summary>
    public abstract class ResourceInitializationStep : BaseInitializationStep
    {
        /// <summary>
        /// Получить список гиперссылок на ресурсы
        /// </summary>
        protected abstract IEnumerable<string> GetResourcesUri();

        /// <summary>
        /// Sealed, so subclasses only supply URIs, and the loading and merge order stay fixed here.
        /// </summary>
        protected sealed override void Execute(IUnityContainer container)
        {
            Executers.InUiAsync(() =>
            {
                // ToList builds every dictionary before any is added, so one failing URI stops the
                // whole batch from merging; WPF gives later merged dictionaries precedence on
                // duplicate keys.
                GetResourcesUri()
                    .Select(MakeResourceDictionary)
                    .ToList()
                    .ForEach(d => Application.Current.Resources.MergedDictionaries.Add(d));
            });
        }

        /// <summary>
        /// A null URI fails the guard, and a relative URI fails the Uri constructor because
        /// UriKind.Absolute is required.
        /// </summary>
        private ResourceDictionary MakeResourceDictionary(string uri)
        {
            return new ResourceDictionary
            {
                Source = new Uri(Guard.EnsureArgumentIsNotNull(uri, null, "uri"), UriKind.Absolute)
            };
        }
    }
}
