namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

/// <summary>
/// <para>Действия FLScan над объектом.</para>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::Product::Subsystem::Reporting::ScanAction</c>.</para>
/// </summary>
public enum ScanAction
{
    /// <summary>Неопределённое действие.</summary>
    Unknown = -1,

    /// <summary>Вылечить, если невозможно, то удалить.</summary>
    CureOrDelete = 0,

    /// <summary>Вылечить, при невозможности лишить доступа к объекту.</summary>
    CureOrBlock = 1,

    /// <summary>Лишить доступа к объекту, независимо от вредоносности.</summary>
    Block = 2,

    /// <summary>Вывести сообщение о вредоносном объекте и не трогать его.</summary>
    Inform = 3,

    /// <summary>Запретить загрузку данного вредоносного объекта. Только для процессов.</summary>
    DenyLoad = 4,

    /// <summary>Автоматическое действие.</summary>
    Auto = 5
}
