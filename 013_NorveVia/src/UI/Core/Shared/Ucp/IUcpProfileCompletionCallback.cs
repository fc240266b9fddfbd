using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp;

/// <summary>
/// Завершение генерации профиля по данным аккаунта
/// </summary>
public interface IUcpProfileCompletionCallback
{
    /// <summary>
    /// Вызывается, если все сработало штатно
    /// </summary>
    void OnSuccess();

    /// <summary>
    /// Вызывается в случае ошибки
    /// </summary>
    /// <param name="resultCode">
    /// Код результата(см. <see cref="UcpResultCode"/>)
    /// </param>
    void OnError(int resultCode);
}
