/*
 * TP: Release 21.1 - Recipe with one time propagation
 */


using JetBrains.Annotations;

namespace NorveVia.UI.Common.Services.Files
{
    /// <summary>
    /// The int result's meaning is not specified here; callers should not assume it is a count.
    /// </summary>
    [PublicAPI]
    public interface IFilesCopyingService
    {
        /// <summary>
        /// Осуществление копирования файлов пакетом в визуальном режиме
        /// </summary>
        /// <param name="mappings">Массив маппингов путей «из папки» в «путь для копирования»</param>
        int VisualMultiCopy(FilesCopyMapping[] mappings);
    }
}
