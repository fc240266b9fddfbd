namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

/// <summary>Режимы работы защиты</summary>
public enum WorkingMode
{
    /// <summary>Неизвестный режим работы.</summary>
    Unknown = -1,

    /// <summary>Режим доступа к объекту.</summary>
    Access = 0,

    /// <summary>Режим выполнения объекта.</summary>
    Execute = 1,

    /// <summary>Режим открытия объекта.</summary>
    Open = 2,

    /// <summary>Умный режим (мгновенное сканирование объектов при обращении)</summary>
    Smart = 3
}
