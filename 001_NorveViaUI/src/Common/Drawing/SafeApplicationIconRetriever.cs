using System;
using System.Windows.Media;
using System.Threading.Tasks;
using System.Threading;

using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Visuals.Drawing;
using NorveVia.UI.Framework.ThirdParty.Threading;
using LongPathFile = NorveVia.UI.Core.LongNameIO.LongPathFile;

namespace NorveVia.UI.Common.Drawing;

/// <summary>
/// Предоставляет безопасное извлечение иконок из файлов.
/// </summary>
/// <remarks>
/// Norvevia.UI.Core.Drawing.IconRetriever скрывает исключения при попытке извлечь иконку.
/// Этот класс добавляет логирование и ограничивает извлечение иконок одним потоком за раз, чтобы избежать проблем,
/// возникающих при одновременном извлечении иконок из разных файлов во многих потоках.
/// </remarks>
public sealed class SafeApplicationIconRetriever
{
    /// <summary>
    /// One instance-wide scheduler with concurrency 1 makes all async extractions from this
    /// instance run one after another.
    /// </summary>
    private readonly TaskFactory _limitedTaskFactory = new TaskFactory(new LimitedTaskScheduler(1));

    private static readonly string[] ImageExtensions = ["bmp", "gif", "jpeg", "jpg", "png", "tiff", "tif", "ico"];
    private static readonly string[] ApplicationExtensions = ["exe", "dll"];

    /// <summary>
    /// 5 MB per image file, that is 5 * 1024 * 1024 bytes.
    /// </summary>
    private const long MaxIconSize = 5242880; /* 5 Мб */
    /// <summary>
    /// 100 MB in total across all image files loaded by this instance, that is 100 * 1024 * 1024
    /// bytes.
    /// </summary>
    private const long MaxAllIconsSize = 104857600; /* 100 Мб */
    
    /// <summary>
    /// Running total is only ever increased, so once the limit is passed no more image-file icons
    /// load for the life of the instance.
    /// </summary>
    private long _allIconsSize;

    /// <summary>
    /// Извлекает иконку для приложения из файла.
    /// </summary>
    /// <param name="filePathWithIconIndex">Путь к файлу иконки, с индексом иконки, например C:\...\dllname.dll,-1244. Расширение файла должно быть dll,exe,bmp, png, tiff, ico.</param>
    /// <param name="defaultIconProvider">Иконка по умолчанию.</param>
    /// <returns>Иконка.</returns>
    public Task<ImageSource?> ExtractIconForApplicationAsync(string filePathWithIconIndex, Func<ImageSource?>? defaultIconProvider = null)
    {
        // The default provider also runs on the single-thread scheduler, so it is serialized with
        // extraction.
        return _limitedTaskFactory.StartNew(() =>
            {
                var icon = ExtractIconForApplication(filePathWithIconIndex);

                if (icon is not null)
                {
                    return icon;
                }

                if (defaultIconProvider is not null)
                {
                    TraceInformation("Can't get application icon from path {0}. Use default icon.", filePathWithIconIndex);

                    // The provider result may itself be null.
                    return defaultIconProvider();
                }

                TraceInformation("Can't get application icon from path {0}. Return null.", filePathWithIconIndex);

                return null;
            });
    }

    /// <summary>
    /// Извлекает иконку для приложения из файла.
    /// </summary>
    /// <param name="filePathWithIconIndex">Путь к файлу иконки, с индексом иконки, например C:\...\dllname.dll,-1244.</param>
    /// <param name="isLarge"><b>True</b>, если необходимо вернуть большую версию иконки, иначе маленькую.</param>
    /// <returns>Иконка.</returns>
    public ImageSource? ExtractIconForApplication(string filePathWithIconIndex, bool isLarge = true)
    {
        if (string.IsNullOrWhiteSpace(filePathWithIconIndex))
        {
            TraceInformation("Application icon path is empty.");

            return null;
        }

        int iconIndex;
        // Splits "C:\...\dllname.dll,-1244" into the path and index -1244; the index is used only
        // for exe and dll files.
        var path = IconRetriever.SplitFilePathAndIconIndex(filePathWithIconIndex, out iconIndex);

        if (string.IsNullOrWhiteSpace(path))
        {
            TraceInformation("Application icon path is empty after icon index extracting.");

            return null;
        }

        // Expansion happens after splitting, so variables in the path part are resolved before the
        // existence check.
        var expandedPath = Environment.ExpandEnvironmentVariables(path);
        
        if (!LongPathFile.Exists(expandedPath, out var isCloud))
        {
            TraceInformation("The path for icon is not valid or the file is not exist {0}", expandedPath);

            return null;
        }

        // Есть факты, что при чтении иконки из облака блок приложения не отображался.

        if (isCloud)
        {
            Tracer.TraceDebug($"The file is cloud and icon is not to be retrieved {expandedPath}");
            
            return null;
        }

        // Extension is compared lower-cased and without a dot, matching the lists above.
        var extension = LongPathFile.GetFileExtentionUnchecked(expandedPath, false).ToLowerInvariant();

        if (ImageExtensions.Contains(extension))
        {
            TraceInformation("Icon file has image format. Image is extracting direct from file {0}", expandedPath);

            return GetIconFromImageFile(expandedPath);
        }
        
        if (ApplicationExtensions.Contains(extension))
        {
	        TraceInformation("It is used icon with index {0} and path {1}", iconIndex, expandedPath);

	        return IconRetriever.ExtractIconFromFile(expandedPath, iconIndex, isLarge);
        }

        TraceInformation("File has unsupported extension {0}. Icon is not extracted for path {1}", extension, expandedPath);

        return null;
    }
    
    private ImageSource? GetIconFromImageFile(string expandedPath)
    {
	    long iconSize = FileSystemEntry.SizeOf(expandedPath);
	    
	    if (iconSize > MaxIconSize)
	    {
		    TraceInformation($"Icon image file has too large size {iconSize}. Icon is ignored");
		    
		    return null;
	    }
	    
	    // Quick check before adding, so a full budget does not keep growing the counter.
	    if (Interlocked.Read(ref _allIconsSize) > MaxAllIconsSize)
	    {
		    TraceInformation($"Icon image files have exceeded the limit by size. Icon is ignored. Icon size: {iconSize}");
		    
		    return null;
	    }

	    // Add is atomic, so concurrent callers of the synchronous method cannot both slip under
	    // the limit; a rejected file still counts toward the total.
	    long resultIconsSize = Interlocked.Add(ref _allIconsSize, iconSize);

	    // Example: with 98 MB used, a 3 MB file brings the total to 101 MB and is rejected.
	    if (resultIconsSize > MaxAllIconsSize)
	    {
		    TraceInformation($"Icon image files began to exceed the limit on the size. Icon is ignored. Icon size: {iconSize}");
		    
		    return null;
	    }
	    
	    return BitmapImageLoader.LoadAndFreeze(expandedPath!);
    }

    private void TraceInformation(string format, params object?[] args)
    {
        // Skips string formatting when info tracing is off.
        if (ComponentTracer.CanTraceInfo)
        {
            Tracer.TraceInformation($"SafeApplicationIconRetriever: {string.Format(format, args)}");
        }
    }

    private static readonly ComponentTracer Tracer = ComponentTracer.Get("Common");
}
