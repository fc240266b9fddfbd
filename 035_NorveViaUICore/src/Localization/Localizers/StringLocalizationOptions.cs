namespace NorveVia.UI.Core.Localization.Localizers;

/// <summary>
/// Флаги, указывающие параметры работы <see cref="ICoreStringLocalizer"/>
/// </summary>
public enum StringLocalizationOptions
{
    /// <summary>
    /// Значение по умолчанию
    /// </summary>
    None = 0,
    
    /// <summary>
    /// Конвертировать ключ в нижний регистр
    /// </summary>
    KeyToLowercase = 0x01,
    
    /// <summary>
    /// Конвертировать ключ в верхний регистр
    /// </summary>
    KeyToUppercase = 0x02,
    
    /// <summary>
    /// Учитывать наличие в ключе термина
    /// </summary>
    SupportSubscriptionTerm = 0x03,

    /// <summary>
    /// A missing key is not traced (for a key whose last part may carry private data, such as a URL).
    /// </summary>
    NoLogs = 0x04,
}

public static class StringLocalizationOptionsExtensions
{
    /// <summary>
    /// The key in the case that the options ask for; other options leave it unchanged.
    /// </summary>
    public static void AdjustKey(this StringLocalizationOptions options, ref string key)
    {
        NorveVia.UI.Framework.Guards.Guard.ArgumentIsNotNull(key);

        key = options switch
        {
            StringLocalizationOptions.KeyToLowercase => key.ToLowerInvariant(),
            StringLocalizationOptions.KeyToUppercase => key.ToUpperInvariant(),
            _ => key
        };
    }
}
