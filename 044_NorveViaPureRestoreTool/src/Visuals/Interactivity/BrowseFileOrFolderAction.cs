/*
 * WPF trigger action that answers an interaction request by opening a file or folder browse dialog
 * and writing the choice into the BrowseFileOrFolderObject carried by the request. Invoke checks
 * its inputs and builds a FileOrFolderSelectionSettings snapshot from the current property values.
 * It then opens the save, multi-select or single-select dialog on a launcher taken from the
 * service locator. The launcher's callback fills in the path, entry kind and subfolder flag and
 * sets IsConfirmed, and Handle is called afterwards in every case. Only the properties backed by
 * dependency properties can be targets of XAML bindings; the rest are plain CLR properties.
 */
using System;
using System.IO;
using System.Windows;

using NorveVia.Pure.RestoreTool.Common.FileSystem;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.Pure.RestoreTool.Visuals.Interactivity;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;

namespace NorveVia.Pure.RestoreTool.Visuals.Interactivity
{
    public sealed class BrowseFileOrFolderAction : TriggerAction<FrameworkElement>
    {
        #region Static Fields and Constants

        /// <summary>
        /// The default validator is PathValidators.IsValid, and every instance shares it through
        /// the metadata.
        /// </summary>
        public static readonly DependencyProperty PathValidatorProperty = DependencyProperty.Register("PathValidator",
            typeof(Func<string, PathValidationError>), typeof(BrowseFileOrFolderAction), new PropertyMetadata(PathValidators.IsValid));

        /// <summary>
        /// The metadata default is null, but the constructor sets an accept-all filter. PathFilter
        /// is therefore null only if it is cleared later, and then Invoke throws.
        /// </summary>
        public static readonly DependencyProperty PathFilterProperty = DependencyProperty.Register("PathFilter",
            typeof(Func<string, bool>), typeof(BrowseFileOrFolderAction), new PropertyMetadata(null));

        /// <summary>
        /// The constructor also assigns true, which stores a local value that outranks any style
        /// setter.
        /// </summary>
        public static readonly DependencyProperty ExpandEnvironmentVariablesProperty =
            DependencyProperty.Register("ExpandEnvironmentVariables", typeof(bool), typeof(BrowseFileOrFolderAction), new PropertyMetadata(defaultValue: true));

        public static readonly DependencyProperty IsMultiselectProperty =
            DependencyProperty.Register("IsMultiselect", typeof(bool), typeof(BrowseFileOrFolderAction), new PropertyMetadata(defaultValue: false));

        public static readonly DependencyProperty CanCreateProperty =
            DependencyProperty.Register("CanCreate", typeof(bool), typeof(BrowseFileOrFolderAction), new PropertyMetadata(defaultValue: false));

        public static readonly DependencyProperty NewFileOrFolderNameProperty =
            DependencyProperty.Register("NewFileOrFolderName", typeof(string), typeof(BrowseFileOrFolderAction), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty CanEditNameProperty =
            DependencyProperty.Register("CanEditName", typeof(bool), typeof(BrowseFileOrFolderAction), new PropertyMetadata(defaultValue: false));

        public static readonly DependencyProperty NewFileExtensionProperty =
            DependencyProperty.Register("NewFileExtension", typeof(string), typeof(BrowseFileOrFolderAction), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty CanEditExtensionProperty =
            DependencyProperty.Register("CanEditExtension", typeof(bool), typeof(BrowseFileOrFolderAction), new PropertyMetadata(defaultValue: false));

        /// <summary>
        /// Resource keys for the default title, looked up in the common set when Title is not
        /// given.
        /// </summary>
        private const string ChooseFile = "ChooseFile";
        private const string ChooseFolder = "ChooseFolder";
        private const string ChooseFileOrFolder = "ChooseFileOrFolder";

        #endregion

        public BrowseFileOrFolderAction()
        {
            // A caller that sets nothing gets a filter that passes every path, both files and
            // folders offered, and a placeholder help topic.
            PathFilter = path => true;
            ObjectTypes = FileSystemObjectType.FileOrFolder;
            ExpandEnvironmentVariables = true;
            HelpTopic = "Unknown";

            ShowIncludeSubfolders = false;
            AllowPickSpecialFolders = false;
        }

        #region Properties

        public Func<string, PathValidationError> PathValidator
        {
            get => (Func<string, PathValidationError>)GetValue(PathValidatorProperty);
            set => SetValue(PathValidatorProperty, value);
        }

        public Func<string, bool> PathFilter
        {
            get => (Func<string, bool>)GetValue(PathFilterProperty);
            set => SetValue(PathFilterProperty, value);
        }

        /// <summary>
        /// This value is passed to the settings as fileSystemObjectTypes and also picks the default
        /// title.
        /// </summary>
        public FileSystemObjectType ObjectTypes { get; set; }

        public bool ShowNetwork { get; set; }

        public string Title { get; set; }

        public string Header { get; set; }

        public object AdditionalContent { get; set; }

        public string HelpTopic { get; set; }

        public bool ExpandEnvironmentVariables
        {
            get => (bool)GetValue(ExpandEnvironmentVariablesProperty);
            set => SetValue(ExpandEnvironmentVariablesProperty, value);
        }

        public bool ShowIncludeSubfolders { get; set; }

        public bool AllowPickSpecialFolders { get; set; }

        public bool IsMultiselect
        {
            get => (bool)GetValue(IsMultiselectProperty);
            set => SetValue(IsMultiselectProperty, value);
        }

        public bool CanCreate
        {
            get => (bool)GetValue(CanCreateProperty);
            set => SetValue(CanCreateProperty, value);
        }

        public string NewFileOrFolderName
        {
            get => (string)GetValue(NewFileOrFolderNameProperty);
            set => SetValue(NewFileOrFolderNameProperty, value);
        }

        public bool CanEditName
        {
            get => (bool)GetValue(CanEditNameProperty);
            set => SetValue(CanEditNameProperty, value);
        }

        public string NewFileExtension
        {
            get => (string)GetValue(NewFileExtensionProperty);
            set => SetValue(NewFileExtensionProperty, value);
        }

        public bool CanEditExtension
        {
            get => (bool)GetValue(CanEditExtensionProperty);
            set => SetValue(CanEditExtensionProperty, value);
        }

        #endregion

        protected override void Invoke(object parameter)
        {
            // These checks run before the launcher is resolved, so bad input throws without
            // opening anything.
            Guard.ArgumentIsNotNull(obj: PathValidator, message: null, paramName: nameof(PathValidator));
            Guard.ArgumentIsNotNull(obj: PathFilter, message: null, paramName: nameof(PathFilter));
            Guard.ArgumentIsNotNull(obj: parameter, message: null, paramName: nameof(parameter));
            // The parameter must be InteractionRequestedEventArgs whose InteractionObject is a
            // BrowseFileOrFolderObject; the guard returns the cast instance or throws.
            var interactionRequestedEventArgs = Guard.EnsureArgumentIsInstanceOfType<InteractionRequestedEventArgs>(parameter, message: null, paramName: nameof(parameter));
            var pathObject = Guard.EnsureArgumentIsInstanceOfType<BrowseFileOrFolderObject>(obj: interactionRequestedEventArgs.InteractionObject, message: null, paramName: nameof(interactionRequestedEventArgs) + "." + nameof(interactionRequestedEventArgs.InteractionObject));
            
            // The launcher is resolved again on every invocation rather than cached.
            var pathBrowseDialogLauncher = ServiceLocator.GetService<IPathBrowseDialogLauncher>();

            // A null Title falls back to a localized text chosen by ObjectTypes, and a null Header
            // copies the title. An empty string counts as set, and an empty title makes the
            // settings constructor throw.
            var title = Title ?? GetTitleFromObjectTypes();
            var header = Header ?? title;

            // The settings are a snapshot, so changing properties after this line does not affect
            // the dialog already launched.
            var settings = new FileOrFolderSelectionSettings(pathValidator: PathValidator, pathFilter: PathFilter, fileSystemObjectTypes: ObjectTypes,
                title: title, header: header, helpTopic: HelpTopic, initialPath: pathObject.Path, additionalContent: AdditionalContent, showNetwork: ShowNetwork,
                expandEnvironmentVariables: ExpandEnvironmentVariables, showIncludeSubfolders: ShowIncludeSubfolders,
                allowPickSpecialFolders: AllowPickSpecialFolders, canCreate: CanCreate, newFileOrFolderName: NewFileOrFolderName,
                canEditName: CanEditName, newFileExtension: NewFileExtension, canEditExtension: CanEditExtension);

            // CanCreate takes priority: when it is set, IsMultiselect is ignored and the save
            // dialog opens.
            if (CanCreate)
            {
                pathBrowseDialogLauncher.ShowSaveFileOrFolderDialog(AssociatedObject, settings,
                    (path, type, isIncludeSubfolders) =>
                    {
                        // IsConfirmed is set last, after the path, kind and subfolder flag it
                        // vouches for.
                        pathObject.Path = path;
                        pathObject.ObjectType = type;
                        pathObject.IncludeSubfolders = isIncludeSubfolders;
                        pathObject.IsConfirmed = true;
                    });
            }
            else
            {
                // Without CanCreate, IsMultiselect chooses between the multi-select and
                // single-select pickers.
                if (IsMultiselect)
                {
                    pathBrowseDialogLauncher.ShowSelectFilesOrFoldersDialog(AssociatedObject, settings,
                        (paths, type, isIncludeSubfolders) =>
                        {
                            // The multi-select callback writes the Paths collection instead of
                            // Path.
                            pathObject.Paths = paths;
                            pathObject.ObjectType = type;
                            pathObject.IncludeSubfolders = isIncludeSubfolders;
                            pathObject.IsConfirmed = true;
                        });
                } else
                    pathBrowseDialogLauncher.ShowSelectFileOrFolderDialog(AssociatedObject, settings,
                        (path, type, isIncludeSubfolders) =>
                        {
                            pathObject.Path = path;
                            pathObject.ObjectType = type;
                            pathObject.IncludeSubfolders = isIncludeSubfolders;
                            pathObject.IsConfirmed = true;
                        });
            }

            // Handle is called once per Invoke on every branch, after the launcher call returns,
            // whether or not a callback confirmed a choice.
            pathObject.Handle();
        }

        /// <summary>
        /// Maps ObjectTypes to a resource key. A missing string is not traced
        /// (suppressMissingResourceTrace).
        /// </summary>
        private string GetTitleFromObjectTypes()
        {
            // Any value other than the three listed throws UnexpectedValueException, so Invoke
            // fails here when Title is null.
            var resourceName = ObjectTypes switch
                               {
                                   FileSystemObjectType.File => ChooseFile,
                                   FileSystemObjectType.Folder => ChooseFolder,
                                   FileSystemObjectType.FileOrFolder => ChooseFileOrFolder,
                                   _ => throw new UnexpectedValueException(ObjectTypes, null, nameof(ObjectTypes))
                               };

            // Missing keys are not traced. Whatever the provider returns becomes the title, and it
            // must be non-empty for the settings constructor.
            return LocalizedResourcesProvider.GetResourceString(resourceName, "common", suppressMissingResourceTrace: true);
        }
    }
}
