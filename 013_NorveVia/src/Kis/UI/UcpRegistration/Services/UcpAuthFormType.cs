namespace NorveVia.Kis.UI.UcpRegistration.Services;

/// <summary>
/// Тип формы авторизации, в зависимости от переданного параметра show_new_login_v2.
/// </summary>
public enum UcpAuthFormType
{
    /// <summary>
    /// Старый формат UCP авторизации, показывается если передано show_new_login_v2=0.
    /// Контроллер работает напрямую с адаптером UCP.
    /// </summary>
    Legacy,
    /// <summary>
    /// Новый формат UCP авторизации, показывается если передано show_new_login_v2=1.
    /// Контроллер работает через IUcpLoginService и IUcpRegistrationService.
    /// </summary>
    Modern,
    /// <summary>
    /// The forms the UCP client facade picks from the portal's activation and registration
    /// targets (next values; no file gives them).
    /// </summary>
    Seamless,
    Classic
}
