using NorveVia.UI.Core.Visuals.Helpers;

namespace NorveVia.Kes.UI.Visuals.Helpers;

/// <summary> Декоратор для потокобезопасного получения хранилища пользовательских настроек интерфейса во время работы приложения </summary>
/// <remarks>Используется для TAP, т.к. результат получения хранилища может быть отличным в зависимости от потока</remarks>
public sealed class KesUserRegistryStorageDecorator : CurrentUserRegistryStorageDecorator
{
    /// <inheritdoc/>
    public KesUserRegistryStorageDecorator() : base(TelsaviaUserRegistryStorageDecorator.GetStorage())
    {
    }
}
