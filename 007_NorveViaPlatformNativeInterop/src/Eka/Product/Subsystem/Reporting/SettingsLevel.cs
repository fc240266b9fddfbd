namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

/// <summary>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::Product::Subsystem::Reporting::SettingsLevel</c>.</para>
/// <para>Перечисление уровней настроек защиты.</para>
/// </summary>
public enum SettingsLevel
{
    /// <summary>Неизвестный уровень.</summary>
    Unknown = -1,

    /// <summary>Пользовательские настройки.</summary>
    Custom = 0,

    /// <summary>Низкий уровень.</summary>
    Low = 1,

    /// <summary>Средний уровень.</summary>
    Medium = 2,

    /// <summary>Высокий уровень.</summary>
    High = 3
}
