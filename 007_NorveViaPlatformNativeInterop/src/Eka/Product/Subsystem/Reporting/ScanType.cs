namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

/// <summary>
/// <para>Тип сканирования.</para>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::Product::Subsystem::Reporting::ScanType</c>.</para>
/// </summary>
/// <see cref="ScanResult"/>
/// <seealso cref="ScanLog"/>
public enum ScanType
{
    /// <summary>Неизвестный тип сканирования.</summary>
    Unknown = 0,

    /// <summary>Фоновое сканирование.</summary>
    Idle,

    /// <summary>Полное сканирование.</summary>
    Full,
    /// <summary>
    /// From Full onward the values are implicit: Custom is 3, QScan 4, up to OsStartup at 12. Keep
    /// new members appended after OsStartup.
    /// </summary>
    Custom,
    QScan,
    Startup,
    Context,
    RemovableDrives,
    Memory,
    ActiveDisinfect,

    /// <summary>Управление уязвимостями</summary>
    Vulnerabilities,

    /// <summary>
    /// Last member, so its value follows Vulnerabilities; append new scan types after it.
    /// </summary>
    OsStartup
}
