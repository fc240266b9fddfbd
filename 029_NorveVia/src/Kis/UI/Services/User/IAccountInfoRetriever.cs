using System.Threading.Tasks;

namespace NorveVia.Kis.UI.Services.User;

/// <summary>
/// Обещает получить подробную информацию об учетной записи
/// </summary>
public interface IAccountInfoRetriever
{
    /// <summary>
    /// Получить подробную информацию об учетной записи
    /// </summary>
    /// <param name="userSid">SID пользователя</param>
    /// <returns>Информация об учетной записи</returns>
    Task<UserAccountInfo> GetUserAccountInfoAsync(string userSid);

    /// <summary>
    /// Получить подробную информацию об учетной записи текущего администратора
    /// </summary>
    /// <returns>Информация об учетной записи</returns>
    Task<UserAccountInfo> GetAdminAccountInfoAsync();
}
