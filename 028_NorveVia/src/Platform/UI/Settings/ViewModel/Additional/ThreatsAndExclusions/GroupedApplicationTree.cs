/*
 * Turns a sequence of application records into list items, each with an icon, path, vendor and
 * display name, and exposes them as a two-level tree grouped by vendor. The constructor projects
 * the records and hands them to WPF's default collection view, which does the grouping. `Roots`
 * returns the vendor groups, and `GetChildren` returns the items inside a group. Icons come
 * through a memoized loader, so records that share a path trigger only one icon lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Data;

    public sealed class GroupedApplicationTree : BaseViewModel, ITreeModel
    {
        public GroupedApplicationTree(IEnumerable<ApplicationInfo> model)
        {
            Guard.ArgumentIsNotNull(model);

            // A missing vendor becomes the localized "InformationIsMissing" text, so those
            // applications all land in one group. A missing description falls back to the file
            // name taken from the path.
            var applications = model.Select(applicationInfo => new ApplicationInfoItem
            {
                ApplicationID = applicationInfo.Id,
                FileIcon = _createFileIcon(applicationInfo.ExecModuleInfo.Path),
                FilePath = applicationInfo.ExecModuleInfo.Path,
                Vendor = string.IsNullOrEmpty(applicationInfo.ExecModuleInfo.VersionInfo.Vendor)
                    ? LocalizedResourcesProvider.GetResourceString("InformationIsMissing", "ApplicationControl")
                    : applicationInfo.ExecModuleInfo.VersionInfo.Vendor,
                Name = string.IsNullOrEmpty(applicationInfo.ExecModuleInfo.VersionInfo.Description)
                    ? LongPathFile.GetFileNameUnchecked(applicationInfo.ExecModuleInfo.Path)
                    : applicationInfo.ExecModuleInfo.VersionInfo.Description
            });

            _collectionView = CollectionViewSource.GetDefaultView(applications);
            // The string must match the `ApplicationInfoItem` property name exactly, or the
            // grouping finds no value to group by.
            _collectionView.GroupDescriptions.Add(new PropertyGroupDescription("Vendor"));
        }

        public IEnumerable Roots
        {
            get
            {
                // `Groups` stays null when a view has no group descriptions, and the constructor
                // always adds one.
                Guard.IsNotNull(_collectionView.Groups, "_collectionView.Groups must be not null.");

                return _collectionView.Groups;
            }
        }

        public IEnumerable GetChildren(object parent)
        {
            Guard.ArgumentIsNotNull(parent);

            // Only group nodes have children; any other parent, such as an `ApplicationInfoItem`
            // leaf, gets an empty sequence.
            var collectionViewGroup = parent as CollectionViewGroup;
            var children = collectionViewGroup != null
                ? collectionViewGroup.Items
                : Enumerable.Empty<object>();

            Guard.ArgumentIsNotNull(children);

            return children;
        }

        private readonly ICollectionView _collectionView;

        /// <summary>
        /// Wraps the icon lookup in a memoizing function, so each distinct path is looked up at
        /// small size once for the life of this tree.
        /// </summary>
        private readonly Func<string, System.Windows.Media.ImageSource> _createFileIcon =
            FuncMemoizer.Memoize<string, System.Windows.Media.ImageSource>(
                path => IconRetriever.GetIcon(path, NativeIconSize.Small));
    }
}
