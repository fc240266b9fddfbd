using System;
using System.Linq;
using System.Windows.Threading;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Guards;
using Microsoft.Win32;

using Path = NorveVia.UI.Core.LongNameIO.LongPath;

namespace NorveVia.UI.Platform.Views.PathBrowsing.ViewModel
{
    /// <summary>
    /// Real classes represent registry keys and registry value entries.
    /// </summary>
    public sealed class RegistryPathItem : PathItemGeneric<RegistryPathItem>
    {
        private readonly RegistryKey _regKey;
        private bool _isLoaded;

        /// <summary>
        /// Creates new instance of <see cref="RegistryPathItem"/>.
        /// </summary>
        /// <param name="key">Key associated with item.</param>
        public RegistryPathItem(RegistryKey key)
        {
            Guard.ArgumentIsNotNull(key);
            _regKey = key;
            // Key items start as expandable; LoadChildren clears the flag when the key turns out
            // to have no sub keys and no values.
            HasChildren = true;
            FullPath = key.Name;
            Name = System.IO.Path.GetFileName(FullPath);
            // A key is not a value, so it shows the icon for an unknown value kind.
            RegistryValueKind = RegistryValueKind.Unknown;
            Icon = IconRetriever.GetIRegistryValueIcon(RegistryValueKind);
            Paths = new BulkObservableCollection<RegistryPathItem>();
        }

        /// <summary>
        /// Creates new instance of <see cref="RegistryPathItem"/>.
        /// </summary>
        /// <param name="parent">Parent key.</param>
        /// <param name="valueName">Registry value key.</param>
        public RegistryPathItem(RegistryKey parent, string valueName)
        {
            Guard.ArgumentIsNotNull(parent);
            HasChildren = false;
            // The full path of a value is its parent key path followed by the value name.
            FullPath = Path.Combine(parent.ToString(), valueName);
            Key = parent.ToString();
            Value = valueName;
            // An empty or blank value name is the key's default value and is shown under a
            // localized name instead.
            Name = GetValueName(valueName);
            RegistryValueKind = parent.GetValueKind(valueName);
            Icon = IconRetriever.GetIRegistryValueIcon(RegistryValueKind);
        }

        /// <summary>
        /// Registry key associated with this item.
        /// </summary>
        public string Key { get; private set; }

        /// <summary>
        /// Registry value name.
        /// </summary>
        public string Value { get; private set; }

        private string GetValueName(string valueName)
        {
            return string.IsNullOrWhiteSpace(valueName)
                ? LocalizedResourcesProvider.GetResourceString("DefaultRegistryName", "common")
                : valueName;
        }

        /// <summary>
        /// Type of item. <see cref="RegistryValueKind"/>
        /// </summary>
        public RegistryValueKind RegistryValueKind { get; set; }

        /// <summary>
        /// Dynamically loads list of child nodes 
        /// </summary>
        public override void LoadChildren()
        {
            // Loading runs at most once per item, and a second call while a load is pending is
            // ignored.
            if (!HasChildren || _isLoaded || IsLoading)
            {
                return;
            }

            IsLoading = true;
            InUiAsync(() =>
            {
                try
                {
                    // Sub keys are listed before values; a sub key that cannot be opened with the
                    // current rights is left out.
                    var paths = _regKey.GetSubKeyNames()
                        .Where(HasRights)
                        .Select(name => new RegistryPathItem(_regKey.OpenSubKey(name)))
                        .Concat(_regKey.GetValueNames().Select(name => new RegistryPathItem(_regKey, name)))
                        .ToArray();

                    Paths.Reset(paths);

                    _isLoaded = true;
                    IsLoading = false;
                    // Once loaded, HasChildren reflects what was actually found, so an empty key stops
                    // showing as expandable.
                    HasChildren = Paths.Any();
                }
                finally
                {
                    IsLoading = false;
                }
            });
        }
        
        // a sub key is listed only if it can be opened with the current rights
        private bool HasRights(string path)
        {
            var subKey = _regKey.TryOpenSubKey(path);
            if (!subKey.HasValue)
            {
                return false;
            }

            // The key is opened only to test access, so it is disposed at once.
            subKey.Value.Dispose();
            return true;
        }
    }
}
