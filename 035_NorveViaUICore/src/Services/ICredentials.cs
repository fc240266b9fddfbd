using System.Net;
using System.Windows;

namespace NorveVia.UI.Core.Services;

/// <summary>
/// Провайдер получения учётных данных
/// </summary>
public interface ICredentials
{
    /// <summary>
    /// Получить учётные данные
    /// </summary>
    /// <param name="parent">Родительское окно (может быть null)</param>
    /// <param name="caption">Заголовок окна</param>
    /// <param name="message">Сообщение пользователю</param>
    /// <param name="incorrectPasswordMessage">Сообщение об ошибке: введён неверный пароль</param>
    /// <param name="userIsNotLcalAdminMessage">Сообщение об ошибке: пользователь не является администратором</param>
    /// <param name="userAccountRestrictionMessage">Сообщение об ошибке: у учётной записи есть ограничения</param>
    /// <returns>Учётные данные</returns>
    NetworkCredential GetCredentials(Window? parent, string caption, string message, string incorrectPasswordMessage, string userIsNotLcalAdminMessage, string userAccountRestrictionMessage);
}
