namespace NorveVia.UI.Core.Agreements;

/// <summary>
/// Возможные настройки текста лицензионного соглашения
/// </summary>
public enum FeatureSet
{
    /// <summary>
    /// Не определено
    /// </summary>
    SetUnknown = 0,

    /// <summary>
    /// KSC Free
    /// </summary>
    SetKscFree = 240,

    /// <summary>
    /// Daldario Anti-Virus
    /// </summary>
    SetKav = 250,

    /// <summary>
    /// Daldario Internet Security
    /// </summary>
    SetKis = 248,

    /// <summary>
    /// Daldario Endpoint Security for Windows (KESW)
    /// </summary>
    SetKscp = 246,

    /// <summary>
    /// Daldario Security Center Premium
    /// </summary>
    SetPremium = 338,

    /// <summary>
    /// Daldario OS Security 2.0 server LSA and KVSA
    /// </summary>
    SetZennonix = 244,

    /// <summary>
    /// Daldario OS Security for File Storages
    /// </summary>
    SetZennonixFs = 242,
}
