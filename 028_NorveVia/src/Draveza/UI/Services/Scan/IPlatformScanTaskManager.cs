using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Kis.UI.Common;

namespace NorveVia.Kis.UI.Services.Scan;

/// <summary>
/// Менеджер задач проверки
/// </summary>
[UsedImplicitly]
public interface IPlatformScanTaskManager
{
    /// <summary>
    /// Событие, сигнализирующее о начале проверки по требованию
    /// </summary>
    event Action CustomScanStarted;
    /// <summary>
    /// Событие, сигнализирующее о начале проверки съемного устройства
    /// </summary>
    event Action RemovableScanStarted;
    /// <summary>
    /// Событие, сигнализирующее о начале контекстной проверки
    /// </summary>
    event Action ContextScanStarted;
    /// <summary>
    /// Событие, сигнализирующее об изменении количества запущенных процессов контекстной проверки
    /// </summary>
    event Action TaskListChanged;
    /// <summary>
    /// Создать и запустить задачу проверки по требованию
    /// </summary>
    /// <param name="paths">Список объектов для проверки</param>
    /// <param name="scanTask">Проверка</param>
    SystemError CreateAndRunCustomScanTask(IList<string> paths, out LiveScanTask scanTask);
    /// <summary>
    /// Создать и запустить задачу проверки съемных устройств
    /// </summary>
    /// <param name="objectsToScan">Съемные устройства для проверки</param>
    /// <param name="scanTask">Проверка</param>
    /// <param name="systemError">Код ошибки</param>
    bool CreateAndRunRemovableDeviceScanTask(string[] objectsToScan, [MaybeNullWhen(false)] out LiveScanTask scanTask, out SystemError systemError);

    /// <summary>
    /// Задача проверки наличия угроз
    /// </summary>
    LiveScanTask CustomScan { get; }
    /// <summary>
    /// Задача проверки съемных устройств
    /// </summary>
    LiveScanTask RemovableScan { get; }
    /// <summary>
    /// Задачи контекстной проверки
    /// </summary>
    LiveScanTask[] ContextScans { get; }
    /// <summary>
    /// Процесс проверки запущен в режиме расширенного лечения
    /// </summary>
    bool IsAdvancedDisinfection { get; }
    /// <summary>
    /// Расширенное лечение
    /// </summary>
    Option<LiveScanTask> AdvancedDisinfection { get; }

    /// <summary>
    /// Получить все задачи проверки
    /// </summary>
    /// <param name="skipCustomScanTasks">Пропустить задачи по требованию</param>
    /// <returns>Список задач</returns>
    List<LiveScanTask> GetAllScanTasks(bool skipCustomScanTasks = false);

    /// <summary>
    /// Возвращает все задачи проверки по требованию, запущенные в текущий момент
    /// </summary>
    IReadOnlyCollection<LiveScanTask> GetCustomScanTasks();
}
