namespace NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence;

/// <summary>
/// The values are single-bit flags: 1, 2 and 4. The enum is unsigned to match the wire value.
/// </summary>
public enum AccountExistenceStatus : uint
{
    NotFound = 0x00000001,      // Аккаунт не найден
    Active = 0x00000002,        // Аккаунт активен
    Reserved = 0x00000004,      // Аккаунт зарезервирован
    Federation = 0x00000008
}
