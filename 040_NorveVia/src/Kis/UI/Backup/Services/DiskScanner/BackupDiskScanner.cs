using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;


namespace NorveVia.Kis.UI.Backup.Services.DiskScanner
{
    /// <summary>
    /// Класс для работы со сканером диска
    /// </summary>
    public sealed class BackupDiskScanner
    {
        #region Constructor

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="container">IoC контейнер</param>
        /// <param name="fileSystem">файлова система для сканирования</param>
        /// <param name="dataSet">контейнер с информацией о жестком диске</param>
        /// <param name="scannerFactory">фабрика создания сканера диска</param>
        /// <param name="folderStatisticTaskFactory">фабрика создания фоновой задачи расчета статистики</param>
        public BackupDiskScanner(IUnityContainer container, IFileSystem fileSystem, BackupDataSet dataSet,
            Func<BackupDataSet, Scanner> scannerFactory, Func<BackupDataSet, Folder, FolderStatisticTask> folderStatisticTaskFactory)
        {
            _container = Guard.EnsureArgumentIsNotNull(container);
            _fileSystem = Guard.EnsureArgumentIsNotNull(fileSystem);

            _dataSet = Guard.EnsureArgumentIsNotNull(dataSet);

            _scanner = Guard.EnsureArgumentIsNotNull(scannerFactory).Invoke(_dataSet);
            // The root has an empty name and no parent. Every path lookup starts here, and the
            // statistics task is built over this same node, so totals and per-folder lookups share
            // one tree.
            _root = new Folder(string.Empty, null, _dataSet);
            _statistics = Guard.EnsureArgumentIsNotNull(folderStatisticTaskFactory).Invoke(_dataSet, _root);
        }

        #endregion

        #region Methods & Properties

        /// <summary>
        /// Получить папку по заданному пути
        /// </summary>
        /// <param name="path">Полный путь к папке</param>
        public Folder GetFolder(string path)
        {
            return GetFolderByPath(path);
        }

        /// <summary>
        /// Достать информацию о файле по заданному пути
        /// </summary>
        /// <param name="path">Полный путь к файлу</param>
        public FileInfo GetFile(string path)
        {
            return _fileSystem.GetFile(path);
        }

        /// <summary>
        /// Добавить папку в список резервируемых
        /// </summary>
        /// <param name="path">Полный путь к папке</param>
        public void AddBackupFolder(string path)
        {
            _dataSet.AddBackupFolder(GetFolderByPath(path));
        }

        /// <summary>
        /// Удалить папку из списка резервируемых
        /// </summary>
        /// <param name="path">Полный путь к папке</param>
        public void RemoveBackupFolder(string path)
        {
            _dataSet.RemoveBackupFolder(GetFolderByPath(path));
        }
        
        /// <summary>
        /// Идет ли сейчас сканирование дисков
        /// </summary>
        public bool ScanInProgress => _scanner.IsActive || _statistics.IsUpdating;

        /// <summary>
        /// Получить статистику по файлам на диске
        /// </summary>
        public FolderData GetTotalStatistics()
        {
            return _statistics.Get(_root);
        }

        /// <summary>
        /// Получить статистику по файлам в папке
        /// </summary>
        /// <param name="path">Полный путь к папке</param>
        public FolderData GetFolderStatistics(string path)
        {
            return _statistics.Get(GetFolderByPath(path));
        }

        /// <summary>
        /// Сбросить состояние диска в первоначальное
        /// </summary>
        public void Reset()
        {
            // Only the data set is cleared; the folder tree and the cached statistics stay as they
            // are.
            _dataSet.Clear();
        }

        /// <summary>
        /// Получить перечислитель файлов для папки
        /// </summary>
        /// <param name="path">Полный путь к папке</param>
        public IEnumerator<FilesEnumeratorResult> GetFilesEnumerator(string path)
        {
            // The container builds the enumerator with these folders in place of its
            // IEnumerable<Folder> dependency. FilesEnumerator rejects an empty sequence.
            var folderDependency = new DependencyOverride(typeof(IEnumerable<Folder>), new[] { GetFolderByPath(path) });
            return _container.Resolve<FilesEnumerator>(folderDependency);
        }

        /// <summary>
        /// Получить перечислитель файлов для папок
        /// </summary>
        /// <param name="paths">Полные пути к папкам</param>
        public IEnumerator<FilesEnumeratorResult> GetFilesEnumerator(IEnumerable<string> paths)
        {
            // The Select is lazy and is evaluated each time the enumerator reads it.
            // GetOrCreateChild returns the existing node on a repeat lookup, so every pass yields
            // the same folders.
            var foldersDependency = new DependencyOverride(typeof(IEnumerable<Folder>), paths.Select(path => GetFolderByPath(path)));
            return _container.Resolve<FilesEnumerator>(foldersDependency);
        }

        /// <summary>
        /// Событие изменения статистики
        /// </summary>
        public event EventHandler StatisticsChangedEvent
        {
            add { _statistics.StatisticsChangedEvent += value; }
            remove { _statistics.StatisticsChangedEvent -= value; }
        }

        /// <summary>
        /// Достать все исключенные из бэкапа файлы
        /// </summary>
        public IEnumerable<string> GetAllExcludedFiles()
        {
            return _dataSet.GetAllExcludedFiles();
        }

        /// <summary>
        /// Получить файлы, исключенные для бэкапа
        /// для заданной папки, которые относятся
        /// к дочерним папкам
        /// </summary>
        /// <param name="folderPath">Полный путь к папке</param>
        /// <returns>Список исключенных файлов</returns>
        public IEnumerable<string> GetExcludedFiles(string folderPath)
        {
            // This is a plain prefix match on full paths. FullPath always ends with a separator,
            // so a folder path passed in that form matches files in that folder and everything
            // below it.
            return _dataSet.GetAllExcludedFiles()
                .Where(excludedFile => excludedFile.StartsWith(folderPath));
        }

        /// <summary>
        /// Walks down from the root and creates any missing node on the way, so a path that was
        /// never scanned still returns a folder. A null or empty path yields the root. Example:
        /// "C:\Users\a" gives "C:", then "Users", then "a".
        /// </summary>
        private Folder GetFolderByPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return _root;

            var parts = path.Split(_pathSeparators, StringSplitOptions.RemoveEmptyEntries);
            return parts.Aggregate(_root, (current, name) => current.GetOrCreateChild(name));
        }

        #endregion

        #region Private Fields

        private readonly Folder _root;
        private readonly Scanner _scanner;
        private readonly FolderStatisticTask _statistics;
        private readonly BackupDataSet _dataSet;

        private readonly IUnityContainer _container;
        private readonly IFileSystem _fileSystem;
        /// <summary>
        /// '?' also counts as a separator, and empty parts are dropped, so "\\?\C:\x" splits into
        /// "C:" and "x".
        /// </summary>
        private static readonly char[] _pathSeparators = new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar, '?' };

        #endregion
    }
}
