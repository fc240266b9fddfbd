/*
 * Adapts the shared update-source editing view model to this product's UpdateTaskSettings. It
 * reads the source list from UpdateSettings.Sources and translates each entry between the stored
 * UpdateSource form and the UpdateSourceItem list form. The two conversion methods mirror each
 * other: Path maps to Source, Enable maps to Enabled, and the numeric Type passes through
 * SourceType using the Kes and Kis conversion extensions.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Settings.ViewModel.Additional.Update;
using NorveVia.Kes.UI.Updater.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Product.Update;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kes.UI.Settings.ViewModel.Update
{
    public sealed class UpdateSourceViewModel : UpdateSourceViewModelBase<UpdateTaskSettings, UpdateSource>
    {
        public UpdateSourceViewModel(BackNavigationService backNavigationService, IPasswordAllowanceChecker passwordAllowanceChecker,
            ICommitableConfigurableValue<UpdateTaskSettings> updaterSettings)
            : base(backNavigationService, passwordAllowanceChecker, updaterSettings)
        {
        }

        public bool ExpandEnvVars => false;

        /// <summary>
        /// Null settings are rejected by the guard before UpdateSettings.Sources is read.
        /// </summary>
        protected override IList<UpdateSource> GetUpdateSources(UpdateTaskSettings settings) => Guard.EnsureArgumentIsNotNull(settings).UpdateSettings.Sources;

        /// <summary>
        /// A null updateSource yields a request with a null Path instead of an exception, unlike
        /// the two conversion methods, which guard their argument.
        /// </summary>
        protected override BrowseFileOrFolderObject GetPathRequest(UpdateSource updateSource)
            => new()
            {
                Path = updateSource?.Path
            };

        protected override UpdateSource ConvertListItemToSettingsItem(UpdateSourceItem source)
        {
            Guard.ArgumentIsNotNull(source);

            // Type is stored as a uint, so the list item's type is first converted to the
            // product's SourceType and then cast.
            return new UpdateSource
            {
                Type = (uint)source.Type.ConvertToKesSourceType(),
                Path = source.Source,
                Enable = source.Enabled
            };
        }

        protected override UpdateSourceItem ConvertSettingsItemToListItem(UpdateSource source)
        {
            Guard.ArgumentIsNotNull(source);

            // The stored uint is cast back to SourceType before being converted to the list's
            // type, reversing the cast in ConvertListItemToSettingsItem.
            return new UpdateSourceItem()
            {
                Type = ((SourceType)source.Type).ConvertToKisSourceType(),
                Source = source.Path,
                Enabled = source.Enable
            };
        }
    }
}
