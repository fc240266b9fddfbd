namespace NorveVia.Platform.UI.Shell.ApplicationButtonStatistics.Constants;

/// <summary>
///     Идентификаторы кнопок Tier Button в продукте.
/// </summary>
public sealed class TryTierButtonConstants
{
    /// <summary>
    ///     Идентификатор кнопки в рамках FreeTrialWindow, для которой нужно отправлять статистику.
    /// </summary>
    public const string FRWApplicationButtonId = "d1fbb40b-1af8-4e3e-867a-50495b0b6e0d";

    /// <summary>
    ///     Идентификатор кнопки по умолчанию от Active Technology на экране Sell Screen.
    /// </summary>
    public const string DefaultSellScreenActionButtonId = "62528065-fa63-4608-a1c9-614567aee477";

    /// <summary>
    ///     Идентификатор кнопки на пользовательском экране Sell Screen.
    /// </summary>
    public const string CustomSellScreenActionButtonId = "dab4580b-6d27-45e9-a636-c16d8292cc01";

    /// <summary>
    ///     Идентификатор кнопки Do Not Track алерта по выбранному функциоалу.
    /// </summary>
    public const string DoNotTrackApplicationButtonId = "4058a7fd-8231-4083-8ad7-4279c38373a7";

    /// <summary>
    ///     Идентификатор кнопки Patch Management алерта по выбранному функциоалу.
    /// </summary>
    public const string PatchManagementApplicationButtonId = "f0ab565a-8053-446f-bd44-c999f2019507";

    /// <summary>
    ///     Идентификатор кнопки Safe Money алерта по выбранному функциоалу.
    /// </summary>
    public const string SafeMoneyApplicationButtonId = "7f623070-dda5-4db9-a87d-3bf12470b69d";

    /// <summary>
    ///     Идентификатор кнопки WebCam Control алерта по выбранному функциоалу.
    /// </summary>
    public const string WebCamControlApplicationButtonId = "b4a22da3-6a20-4ec3-b984-ec0bbe0af4be";

    /// <summary>
    ///     Идентификатор кнопки PC Speed Up алерта по выбранному функциоалу.
    /// </summary>
    public const string PcSpeedUpApplicationButtonId = "57e187ad-64a8-4530-bdb9-6aa8d071b245";

    /// <summary>
    ///     Идентификатор кнопки Big Files алерта по выбранному функциоалу.
    /// </summary>
    public const string BigFilesApplicationButtonId = "04bdcaf1-fedb-42d0-bfc4-be0cb97726fe";

    /// <summary>
    ///     Идентификатор кнопки Duplicate Files алерта по выбранному функциоалу.
    /// </summary>
    public const string DuplicateFilesApplicationButtonId = "af84880a-db7c-4ea4-8873-61c214fa7735";

    /// <summary>
    ///     Идентификатор кнопки PrivacyCleaner алерта по выбранному функциоалу.
    /// </summary>
    public const string PrivacyCleanerApplicationButtonId = "b824bbb3-c53b-4dc9-9c41-36e2bd87cd08";
}
