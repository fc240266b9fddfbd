using System;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.UI.Platform.Toasts
{
    /// <summary>
    /// Resolves the toast factory and never throws a resolution error; any failure yields a
    /// NullToastQueueWrapper.
    /// </summary>
    public static class ToastFactoryCreator
    {
        /// <summary>
        /// Создать фабрику тостов через контейнер; при ошибке вернуть пустую реализацию.
        /// </summary>
        /// <typeparam name="TWinToastFactory">Фабрика winAppSdk реализаций.</typeparam>
        /// <param name="container">Контейнер IoC.</param>
        /// <returns>Фабрику тостов.</returns>
        public static IWinToastQueueWrapper CreateWinToastFactory<TWinToastFactory>(IUnityContainer container)
            where TWinToastFactory : IWinToastQueueWrapper
        {
            Guard.ArgumentIsNotNull(container, null, nameof(container));

            try
            {
                // Any exception from the container, including failures inside the factory's
                // constructor, falls to the catch below.
                return (IWinToastQueueWrapper)container.Resolve<TWinToastFactory>();
            }
            catch (Exception e)
            {
                // The log line includes the OS version, since the factory relies on Windows
                // notification APIs.
                ToastTracer.TraceError($"Cannot create {typeof(TWinToastFactory)} for Windows {Environment.OSVersion.VersionString}: {e}");

                return new NullToastQueueWrapper();
            }
        }
    }
}
