using System.Collections.Concurrent;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Threading.Tasks;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Localization.Resources;

namespace NorveVia.UI.Common.Drawing;

/// <summary>
/// Предоставляет безопасное извлечение иконок из файлов c кэшированием иконок по умолчанию.
/// </summary>
/// <remarks>
/// В случае, если не используется кэширование по умолчанию, то вместо этого класса используется класс SafeApplicationIconRetriever.
/// </remarks>
public sealed class SafeApplicationIconRetrieverWithCache
{
    /// <summary>
    /// Caches only default icons, keyed by key and scope; extracted icons are never cached.
    /// </summary>
    private readonly ConcurrentDictionary<IconKeyScope, BitmapImage> _cache;
    private readonly SafeApplicationIconRetriever _retriever;

    /// <summary>
    /// Инициализирует класс методов безопасного извлечения иконок из файлов с кэшированием иконок по умолчанию.
    /// </summary>
    /// <param name="retriever">Безопасный класс методов извлечения иконок.</param>
    public SafeApplicationIconRetrieverWithCache(SafeApplicationIconRetriever retriever)
    {
        retriever.ArgumentIsNotNull();

        _retriever = retriever;
        _cache = new ConcurrentDictionary<IconKeyScope, BitmapImage>();
    }

    /// <summary>
    /// Извлекает иконку для приложения из файла. В случае неуспешного извлечения возвращает иконку по умолчанию из кэша.
    /// </summary>
    /// <param name="filePathWithIconIndex">Путь к файлу иконки, с индексом иконки, например C:\...\dllname.dll,-1244. Расширение файла должно быть dll,exe,bmp, png, tiff, ico.</param>
    /// <param name="defaultScope">Ключ и область применения локализованных ресурсов для получения иконки по умолчанию.</param>
    /// <returns>Иконка.</returns>
    public Task<ImageSource?> ExtractIconForApplicationAsync(string filePathWithIconIndex, IconKeyScope defaultScope)
    {
        // The cache is reached only when extraction returns null.
        return _retriever.ExtractIconForApplicationAsync(filePathWithIconIndex, () => GetOrAddValue(defaultScope));
    }

    private BitmapImage? GetOrAddValue(IconKeyScope defaultScope)
    {
        // GetOrAdd may call the factory more than once under contention, but one value is kept; a
        // null result from GetImage is stored too.
        return _cache.GetOrAdd(defaultScope, iconKeyScope => LocalizedResourcesProvider.GetImage(iconKeyScope.Key, iconKeyScope.Scope));
    }
}
