/*
 * Holds the settings a vault is created from: the chosen files, their running total size, and the
 * location, name, size, password and flags. The constructor picks a default location from stored
 * settings, then a free numbered default name in that location, then a size. The size is
 * recomputed from the total content size after every change to the file collection, replacing any
 * value set earlier. The total is kept up to date from collection change events instead of being
 * summed on each read.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System.Collections.ObjectModel;
using System.Security;
using NorveVia.Kis.UI.Encryption.Common.Common;
using NorveVia.Kis.UI.Encryption.ViewModel.Common;

namespace NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels
{
    public sealed class VaultCreationData : BaseViewModel
    {
        /// <summary>
        /// Bytes per megabyte, used to convert between ContentSizeInBytes and VaultSizeInMBytes.
        /// </summary>
        public const int Mb = 1024 * 1024; // 1048576

        private readonly EncryptionUserSettingsStorage _settingsStorage;
        private readonly ObservableCollection<FileInfoItem> _filesForVault;
        private readonly ObservableCollection<FileInfoItem> _successfullyCopiedFileItems;
        /// <summary>
        /// Tiers are checked in order, and the first key greater than the content size picks the
        /// formula. Examples: 5 MB gives 100 MB, exactly 10 MB gives 110 MB, 300 MB gives 550 MB,
        /// 1000 MB gives 1500 MB, and 2000 MB gives 2500 MB. The long.MaxValue key lets First match
        /// any smaller content size.
        /// </summary>
        private static readonly IList<KeyValuePair<long, Func<long, long>>> LimitToAdjustFuncMapping =
                new List<KeyValuePair<long, Func<long, long>>>
                    {
                        new KeyValuePair<long, Func<long, long>>(10 * Mb, size => 100L * Mb),
                        new KeyValuePair<long, Func<long, long>>(100 * Mb, size => size + 100L * Mb),
                        new KeyValuePair<long, Func<long, long>>(500 * Mb, size => size + 250L * Mb),
                        new KeyValuePair<long, Func<long, long>>(1500 * Mb, size => size + 500L * Mb),
                        new KeyValuePair<long, Func<long, long>>(long.MaxValue, size => (long)(size * 1.25))
                    };
        private long _contentSizeInBytes;

        public VaultCreationData(EncryptionUserSettingsStorage settingsStorage)
        {
            Guard.ArgumentIsNotNull(settingsStorage, nameof(settingsStorage));

            _filesForVault = new ObservableCollection<FileInfoItem>();
            _successfullyCopiedFileItems = new ObservableCollection<FileInfoItem>();
            // Subscribed while the collection is still empty, so the running total starts from
            // zero and stays in step.
            _filesForVault.CollectionChanged += OnFilesCollectionChanged;
            this.CreateDesktopShortcut = true;
            this.IsAutoActivatedDisk = false;

            _settingsStorage = settingsStorage;
            // Order matters: the name search checks for existing vaults in VaultPath, and the size
            // is computed with no files yet, which gives the 100 MB minimum.
            AdjustDefaultVaultLocation();
            AdjustDefaultVaultName();
            AdjustDefaultVaultSize();
        }

        public ObservableCollection<FileInfoItem> FileItems
        {
            get
            {
                return _filesForVault;
            }
        }

        public ObservableCollection<FileInfoItem> SuccessfullyCopiedFileItems
        {
            get
            {
                return _successfullyCopiedFileItems;
            }
        }

        public long ContentSizeInBytes
        {
            get { return _contentSizeInBytes; }
        }

        public bool IsVaultEmpty
        {
            get
            {
                // Counts items, not bytes. A selection of zero-byte files is not empty here even
                // though ContentSizeInBytes is 0.
                return _filesForVault.None();
            }
        }

        public long VaultSizeInMBytes { get; set; }

        public string VaultName { get; set; }

        public string VaultPath { get; set; }

        public bool CreateDesktopShortcut { get; set; }

        public bool IsAutoActivatedDisk { get; set; }

        public SecureString Password { get; set; }
        
        public FileRemoveResults FileSourcesState { get; set; }

        /// <summary>
        /// A Reset recomputes the whole sum, which is 0 after Clear. Adds and removals adjust the
        /// total by their own sizes, and a Replace carries both lists, so its net change is
        /// applied.
        /// </summary>
        private void OnFilesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                _contentSizeInBytes = _filesForVault.Sum(fi => (long)fi.Size);
            }

            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                _contentSizeInBytes += e.NewItems.Cast<FileInfoItem>().Sum(fi => (long)fi.Size);
            }

            if (e.OldItems != null && e.OldItems.Count > 0)
            {
                _contentSizeInBytes -= e.OldItems.Cast<FileInfoItem>().Sum(fi => (long)fi.Size);
            }

            // Overwrites any VaultSizeInMBytes set earlier, after each change.
            AdjustDefaultVaultSize();
        }

        private void AdjustDefaultVaultLocation()
        {
            // An existing VaultPath is kept. Otherwise the last used location is preferred if it
            // still exists, falling back to DefaultVaultLocation without checking that it exists.
            if (!LongPathDirectory.Exists(VaultPath))
            {
                VaultPath = LongPathDirectory.Exists(_settingsStorage.LastVaultLocation) ?
                    _settingsStorage.LastVaultLocation :
                    _settingsStorage.DefaultVaultLocation;
            }
        }

        private void AdjustDefaultVaultName()
        {
            var defaultVaultName = LocalizedResourcesProvider.GetResourceString("DefaultVaultName", "Encryption");
            string vaultName;
            var vaultCounter = 1;

            // Tries the default name followed by 1, then 2, and so on, until no vault file exists
            // at the path built by VaultPathFactory. The assignment inside the condition leaves
            // vaultName holding the first free name, and the name never appears without a number.
            while (LongPathFile.Exists(VaultPathFactory.CreateVaultPath(VaultPath, vaultName = defaultVaultName + " " + vaultCounter)))
            {
                vaultCounter++;
            }

            VaultName = vaultName;
        }

        private void AdjustDefaultVaultSize()
        {
            var contentSizeInBytes = ContentSizeInBytes;

            var adjustFunc = LimitToAdjustFuncMapping
                                .First(o => contentSizeInBytes < o.Key)
                                .Value;
            // Rounds partial megabytes up. For example, 2000 MB plus 1 byte becomes 2500 MB plus 1
            // byte after the 1.25 factor, which ceils to 2501 MB.
            var vaultSize = Math.Ceiling(adjustFunc(ContentSizeInBytes) / (double)Mb);

            VaultSizeInMBytes = (long)vaultSize;
        }
    }
}
