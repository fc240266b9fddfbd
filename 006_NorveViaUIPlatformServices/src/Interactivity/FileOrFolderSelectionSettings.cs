/*
 * Carries every option of a file or folder browse dialog as one immutable object. Each value is
 * set once in the constructor and exposed through a get-only property. Only the validator, the
 * filter and the title are checked; the rest, including header and help topic, are stored as given
 * and can be null.
 */
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.Interactivity
{
    public sealed class FileOrFolderSelectionSettings
    {
        /// <summary>
        /// The defaults describe a plain single-path select dialog: no network, no creation,
        /// environment variables expanded, special folders not pickable, and empty name, extension
        /// and caption strings.
        /// </summary>
        public FileOrFolderSelectionSettings(
            Func<string, PathValidationError> pathValidator, Func<string, bool> pathFilter, FileSystemObjectType fileSystemObjectTypes,
            string title, string header, string helpTopic, string initialPath = null, object additionalContent = null,
            bool showNetwork = false, bool expandEnvironmentVariables = true, bool showIncludeSubfolders = false,
            bool allowPickSpecialFolders = false, bool canCreate = false,
            string newFileOrFolderName = "", bool canEditName = false,
            string newFileExtension = "", bool canEditExtension = false,
            string primaryButtonCaption = "", bool? initialIncludeSubfolders = null)
        {
            Guard.ArgumentIsNotNull(pathValidator);
            Guard.ArgumentIsNotNull(pathFilter);
            // The title must be non-null and non-empty, so a caller that allows a null title must
            // resolve it first, as BrowseFileOrFolderAction does.
            Guard.ArgumentIsNotNullOrEmpty(title);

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
            PrimaryButtonCaption = primaryButtonCaption;
            InitialIncludeSubfolders = initialIncludeSubfolders;
        }

        /// <summary>
        /// Returns PathValidationError.None for an acceptable path; the constructor guarantees it
        /// is not null.
        /// </summary>
        public Func<string, PathValidationError> PathValidator { get; }

        public Func<string, bool> PathFilter { get; }

        public FileSystemObjectType FileSystemObjectTypes { get; }

        public string Title { get; }

        public string Header { get; }

        public object AdditionalContent { get; }

        public bool ShowNetwork { get; }

        public bool ExpandEnvironmentVariables { get; }

        public string HelpTopic { get; }

        public string InitialPath { get; }

        public bool ShowIncludeSubfolders { get; }

        /// <summary>
        /// Null means no initial include-subfolders state was supplied; InitialPath likewise
        /// defaults to null.
        /// </summary>
        public bool? InitialIncludeSubfolders { get; }

        public bool AllowPickSpecialFolders { get; }

        public bool CanCreate { get; }

        public string NewFileOrFolderName { get; }

        public bool CanEditName { get; }

        public string NewFileExtension { get; }

        public bool CanEditExtension { get; }

        public string PrimaryButtonCaption { get; }
    }
}
