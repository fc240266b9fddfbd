/*
 * Immutable options handed to the path browse dialog launcher: validation and filter delegates,
 * the kind of entry to pick, display texts, and switches for creating and editing names. The
 * constructor checks only three arguments and stores the rest as given.
 */
using System;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.Visuals.Interactivity
{
    public class FileOrFolderSelectionSettings
    {
        /// <summary>
        /// Optional defaults: no initial path or extra content, network hidden, environment
        /// variables expanded, no subfolder option or special folders, creation and name or
        /// extension editing off, and an empty new name and extension.
        /// </summary>
        public FileOrFolderSelectionSettings(Func<string, PathValidationError> pathValidator, Func<string, bool> pathFilter, FileSystemObjectType fileSystemObjectTypes,
            string title, string header, string helpTopic, string initialPath = null, object additionalContent = null,
            bool showNetwork = false, bool expandEnvironmentVariables = true, bool showIncludeSubfolders = false,
            bool allowPickSpecialFolders = false, bool canCreate = false, string newFileOrFolderName = "", bool canEditName = false,
            string newFileExtension = "", bool canEditExtension = false)
        {
            // Validator and filter must be non-null and the title must be non-empty. Header, help
            // topic, initial path and the new name and extension are not checked and may be null.
            Guard.ArgumentIsNotNull(obj: pathValidator, message: null, paramName: nameof(pathValidator));
            Guard.ArgumentIsNotNull(obj: pathFilter, message: null, paramName: nameof(pathFilter));
            Guard.ArgumentIsNotNullOrEmpty(value: title, message: "title must not be null or empty", paramName: nameof(title));

            PathValidator = pathValidator;
            PathFilter = pathFilter;
            FileSystemObjectTypes = fileSystemObjectTypes;
            Title = title;
            Header = header;
            InitialPath = initialPath;
            AdditionalContent = additionalContent;
            ShowNetwork = showNetwork;
            HelpTopic = helpTopic;
            ExpandEnvironmentVariables = expandEnvironmentVariables;
            ShowIncludeSubfolders = showIncludeSubfolders;
            AllowPickSpecialFolders = allowPickSpecialFolders;
            CanCreate = canCreate;
            NewFileExtension = newFileExtension;
            CanEditExtension = canEditExtension;
            NewFileOrFolderName = newFileOrFolderName;
            CanEditName = canEditName;
        }

        #region Properties

        public Func<string, PathValidationError> PathValidator { get; }

        public Func<string, bool> PathFilter { get; }

        /// <summary>
        /// BrowseFileOrFolderAction fills this from its ObjectTypes, which also chose its default
        /// title.
        /// </summary>
        public FileSystemObjectType FileSystemObjectTypes { get; }

        public string Title { get; }

        public string Header { get; }

        public object AdditionalContent { get; }

        public bool ShowNetwork { get; }

        public bool ExpandEnvironmentVariables { get; }

        public string HelpTopic { get; }

        public string InitialPath { get; }

        public bool ShowIncludeSubfolders { get; }

        public bool AllowPickSpecialFolders { get; }

        public bool CanCreate { get; }

        public string NewFileOrFolderName { get; }

        public bool CanEditName { get; }

        public string NewFileExtension { get; }

        public bool CanEditExtension { get; }

        #endregion
    }
}
