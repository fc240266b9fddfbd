using JetBrains.Annotations;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.Kis.UI.Encryption.Services.RequestHandlers;

namespace NorveVia.Kis.UI.Encryption.Services.RequestHandlers
{
    /// <summary>
    /// Обертка для обработчика <see cref="IEncryptionRequestHandler"/>, проверяющая, поддерживается ли компонент шифрования в другой версии
    /// </summary>
    /// <typeparam name="T">Тип обработчика, завернутого в обертку</typeparam>
    public sealed class EncryptionRequestWrapper<T> : IEncryptionRequestHandler
        where T : IEncryptionRequestHandler
    {
        private readonly IProductFeaturesProvider _productFeatures;
        private readonly IUnityContainer _container;
        private readonly IEncryptionViewLauncher _encryptionViewLauncher;

        /// <summary>
        /// Создает экземпляр класса <see cref="EncryptionRequestWrapper{T}"/>.
        /// </summary>
        /// <param name="productFeatures">Поставщик информации о версии продукта</param>
        /// <param name="container">IoC контейнер</param>
        /// <param name="encryptionViewLauncher">Лончер окон модуля шифрования</param>
        public EncryptionRequestWrapper(
            [NotNull] IProductFeaturesProvider productFeatures,
            [NotNull] IUnityContainer container,
            [NotNull] IEncryptionViewLauncher encryptionViewLauncher)
        {
            Guard.ArgumentIsNotNull(productFeatures, null, nameof(productFeatures));
            Guard.ArgumentIsNotNull(container, null, nameof(container));
            Guard.ArgumentIsNotNull(encryptionViewLauncher, null, nameof(encryptionViewLauncher));
            _productFeatures = productFeatures;
            _container = container;
            _encryptionViewLauncher = encryptionViewLauncher;
        }

        /// <summary>
        /// Обрабатывает запрос.
        /// </summary>
        /// <param name="vaultPath">Путь хранилища</param>
        public void ProcessRequest(string vaultPath)
        {
            // The feature is checked on every request, so a change in availability takes effect
            // without recreating the wrapper.
            if (!_productFeatures.IsFeatureAvailable(FeatureId.Encryption))
            {
                _encryptionViewLauncher.ShowEncryptionNotSupported();
            }
            else
            {
                // T is resolved only after the check passes, so nothing of T is built when
                // encryption is unavailable, and it is resolved again on each request.
                _container.Resolve<T>()
                    .ProcessRequest(vaultPath);
            }
        }
    }
}
