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
}
