namespace NorveVia.UI.Core.Services;

/// <summary>
/// Length limits for passwords.
/// </summary>
public interface IPasswordQualitySettings
{
    /// <summary>
    /// True when the password is for a UCP account. Separate rules may then apply.
    /// </summary>
    bool IsPasswordForUcpAccount { get; }

    /// <summary>
    /// Максимальная длина пароля
    /// </summary>
    int MaximumPasswordLength { get; }

    /// <summary>
    /// Минимальная длина пароля
    /// </summary>
    int MinimumPasswordLength { get; }
}
