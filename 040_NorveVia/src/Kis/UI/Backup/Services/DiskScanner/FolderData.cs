using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Guards;


namespace NorveVia.Kis.UI.Backup.Services.DiskScanner
{
    /// <summary>
    /// Класс, содержащий информацию о количестве
    /// файлов и их размере для некоторой папки
    /// </summary>
    public sealed class FolderData
    {
        #region Methods & Properties
   
        /// <summary>
        /// Получить все данные
        /// </summary>
        /// <returns>Структура с данными "кол-во файлов и их размер"</returns>
        public FilesData GetData()
        {
            // Sums every type bucket, including hidden and system files.
            return _filesData.Aggregate(new FilesData(), (current, info) => current + info.Value);
        }

        /// <summary>
        /// Получить данные по фильтру расширений файлов
        /// </summary>
        /// <param name="filterFunc">Фильтр расширений файлов</param>
        /// <returns>Структура с данными "кол-во файлов и их размер"</returns>
        public FilesData GetData(System.Func<FileType, bool> filterFunc)
        {
            return _filesData
                        .Where(item => filterFunc(item.Key))
                        .Aggregate(new FilesData(), (current, info) => current + info.Value);
        }

        /// <summary>
        /// Получить данные по указанному расширению файлов
        /// </summary>
        /// <param name="extension">Расширение файлов</param>
        /// <returns>Структура с данными "кол-во файлов и их размер"</returns>
        public FilesData GetData(string extension, bool useHiddenFiles, bool useSystemFiles)
        {
            // Normal files are always counted. Hidden-only and system-only files are added by
            // their flags, and files that are both are added only when both flags are set.
            // Example: useHiddenFiles alone gives Normal plus Hidden.
            var result = GetDataByFileType(new FileType(extension, BackupFileAttributes.Normal));
            if (useHiddenFiles)
                result += GetDataByFileType(new FileType(extension, BackupFileAttributes.Hidden));
            if (useSystemFiles)
                result += GetDataByFileType(new FileType(extension, BackupFileAttributes.System));
            if (useHiddenFiles && useSystemFiles)
                result += GetDataByFileType(new FileType(extension, BackupFileAttributes.HiddenAndSystem));
            return result;
        }

        /// <summary>
        /// Получить суммарную информацию по расширениям файлов в каталоге
        /// </summary>
        public FilesData GetData(IEnumerable<string> extensions, bool useHiddenFiles, bool useSystemFiles)
        {
            Guard.ArgumentIsNotNull(extensions);
            // An extension listed twice is counted twice.
            return extensions.Aggregate(new FilesData(), (data, extension) => data + GetData(extension, useHiddenFiles, useSystemFiles));
        }

        /// <summary>
        /// Добавить информацию об определенных файлах
        /// </summary>
        /// <param name="other">Информация о файлах</param>
        public void Add(FolderData other)
        {
            // Nothing is locked here. Folder guards its own instance with its scan lock while
            // merging.
            foreach (var pair in other._filesData)
            {
                FilesData currentFilesData;
                if (_filesData.TryGetValue(pair.Key, out currentFilesData))
                    _filesData[pair.Key] = currentFilesData + pair.Value;
                else
                    _filesData[pair.Key] = pair.Value;
            }
        }

        internal void AddFile(FileInfo file)
        {
            Guard.ArgumentIsNotNull(file);
            // The struct copy has to be written back to the dictionary, or the change is lost.
            var filesData = GetDataByFileType(file.Type);
            filesData.AddFile(file.Size);
            _filesData[file.Type] = filesData;
        }

        internal void DeleteFile(FileInfo file)
        {
            Guard.ArgumentIsNotNull(file);
            var filesData = GetDataByFileType(file.Type);
            filesData.DeleteFile(file.Size);
            _filesData[file.Type] = filesData;
        }

        #endregion

        #region Private methods

        private FilesData GetDataByFileType(FileType type)
        {
            FilesData data;

            // A type with no bucket yields zero count and size.
            return _filesData.TryGetValue(type, out data) ? data : new FilesData();
        }

        #endregion

        #region Private Fields

        private readonly Dictionary<FileType, FilesData> _filesData = new Dictionary<FileType, FilesData>();

        #endregion
    }
}
