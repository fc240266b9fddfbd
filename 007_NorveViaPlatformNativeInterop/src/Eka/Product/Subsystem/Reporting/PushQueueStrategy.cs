namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

/// <summary>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::Product::Subsystem::Reporting::PushQueueStrategy</c>.</para>
/// <para>Стратегия вставки в очередь при отсутствии свободных мест.</para>
/// </summary>
public enum PushQueueStrategy
{
    /// <summary>Ждать, пока в очереди не появится свободное место.</summary>
    Wait,

    /// <summary>Заменить запись с наинизшим приоритетом (на текущий элемент), если его приоритет ниже нового.</summary>
    PopLowerPriority,

    /// <summary>Не вставлять новый элемент (возвращает <c>NotHandled</c>).</summary>
    End
}
