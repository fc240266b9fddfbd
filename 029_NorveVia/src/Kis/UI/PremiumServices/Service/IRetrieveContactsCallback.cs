using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.licensing;
using PremiumServicesContactsResult2 = NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.PremiumServicesContactsResult2;

namespace NorveVia.Kis.UI.PremiumServices.Service;

/// <summary>
/// Коллбэк для процесса получения ссылок
/// </summary>
public interface IRetrieveContactsCallback
{
    /// <summary>
    /// Обработка успешного получения контактов
    /// </summary>
    void OnRetrieveContactsDone(PremiumServicesContactsResult2 contacts);

    /// <summary>
    /// Обработка неуспешного получения контактов
    /// </summary>
    void OnRetrieveContactsFailed();
}
