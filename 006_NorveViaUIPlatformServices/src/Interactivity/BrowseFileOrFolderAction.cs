/*
 * Answers a browse-for-path interaction request by opening a file or folder dialog and writing the
 * user's choice back into the request's BrowseFileOrFolderObject. The dialog options come from the
 * action's own properties, several of which are dependency properties so they can be bound. Invoke
 * packs those options, plus the object's current Path and IncludeSubfolders, into a
 * FileOrFolderSelectionSettings and passes it to the IPathBrowseDialogLauncher fetched from the
 * service locator. CanCreate, then IsMultiselect, decides which of the three launcher methods is
 * called, and every branch ends with Handle on the object.
 */
using System;
using System.Windows;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;

namespace NorveVia.UI.Platform.Services.Interactivity
{
    public sealed class BrowseFileOrFolderAction : TriggerAction<FrameworkElement>
    {
        /// <summary>
        /// Resource keys looked up in the "common" resource set when no Title is given; each
        /// matches one FileSystemObjectType case in GetTitleFromObjectTypes.
        /// </summary>
        private const string ChooseFile = "ChooseFile";
        private const string ChooseFolder = "ChooseFolder";
        private const string ChooseFileOrFolder = "ChooseFileOrFolder";

        /// <summary>
        /// The default validator is PathValidators.IsValid, and every instance shares that delegate
        /// until a binding or setter replaces it. Invoke rejects a null value, so binding this to
        /// null makes the action throw.
        /// </summary>
        public static readonly DependencyProperty PathValidatorProperty = DependencyProperty.Register(
            nameof(PathValidator),
            typeof(Func<string, PathValidationError>),
            typeof(BrowseFileOrFolderAction),
            new PropertyMetadata(PathValidators.IsValid));

        public static readonly DependencyProperty PathFilterProperty = DependencyProperty.Register(
            nameof(PathFilter),
            typeof(Func<string, bool>),
            typeof(BrowseFileOrFolderAction),
            new PropertyMetadata(null));

        public static readonly DependencyProperty ExpandEnvironmentVariablesProperty = DependencyProperty.Register(
            nameof(ExpandEnvironmentVariables),
            typeof(bool),
            typeof(BrowseFileOrFolderAction),
            new PropertyMetadata(true));

        /// <summary>
        /// Picks the multi-select dialog, which writes Paths rather than Path, but only while
        /// CanCreate is false; with both true, Paths is never written.
        /// </summary>
        public static readonly DependencyProperty IsMultiselectProperty = DependencyProperty.Register(
            nameof(IsMultiselect),
            typeof(bool),
            typeof(BrowseFileOrFolderAction),
            new PropertyMetadata(false));

        /// <summary>
        /// Checked first in Invoke: when true, the save dialog opens whatever IsMultiselect says.
        /// </summary>
        public static readonly DependencyProperty CanCreateProperty = DependencyProperty.Register(
            nameof(CanCreate),
            typeof(bool),
            typeof(BrowseFileOrFolderAction),
            new PropertyMetadata(false));

        /// <summary>
        /// The new-name, extension and caption values and their edit flags are copied into the
        /// settings in every branch, not only when CanCreate is set; their defaults are empty
        /// strings and false.
        /// </summary>
        public static readonly DependencyProperty NewFileOrFolderNameProperty = DependencyProperty.Register(
            nameof(NewFileOrFolderName),
            typeof(string),
            typeof(BrowseFileOrFolderAction),
            new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty CanEditNameProperty = DependencyProperty.Register(
            nameof(CanEditName),
            typeof(bool),
            typeof(BrowseFileOrFolderAction),
            new PropertyMetadata(false));

        public static readonly DependencyProperty NewFileExtensionProperty = DependencyProperty.Register(
            nameof(NewFileExtension),
            typeof(string),
            typeof(BrowseFileOrFolderAction),
            new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty CanEditExtensionProperty = DependencyProperty.Register(
            nameof(CanEditExtension),
            typeof(bool),
            typeof(BrowseFileOrFolderAction),
            new PropertyMetadata(false));

        public static readonly DependencyProperty PrimaryButtonCaptionProperty = DependencyProperty.Register(
            nameof(PrimaryButtonCaption),
            typeof(string),
            typeof(BrowseFileOrFolderAction),
            new PropertyMetadata(string.Empty));

        /// <summary>
        /// Plain CLR properties get their starting values here. Title and Header stay null, which
        /// Invoke reads as "derive the title from ObjectTypes" and "reuse the title".
        /// </summary>
        public BrowseFileOrFolderAction()
        {
            // The metadata default for PathFilter is null, so this local value is what lets a
            // fresh instance pass Invoke's null guard and accept every path.
            PathFilter = path => true;
            ObjectTypes = FileSystemObjectType.FileOrFolder;
            ExpandEnvironmentVariables = true;
            HelpTopic = "Unknown";
            ShowIncludeSubfolders = false;
            AllowPickSpecialFolders = false;
        }

        public Func<string, PathValidationError> PathValidator
        {
            get { return (Func<string, PathValidationError>)GetValue(PathValidatorProperty); }
            set { SetValue(PathValidatorProperty, value); }
        }

        public Func<string, bool> PathFilter
        {
            get { return (Func<string, bool>)GetValue(PathFilterProperty); }
            set { SetValue(PathFilterProperty, value); }
        }


        /// <summary>
        /// When Title is null, this value picks the default title. It must then be File, Folder or
        /// FileOrFolder, or Invoke throws from GetTitleFromObjectTypes.
        /// </summary>
        public FileSystemObjectType ObjectTypes { get; set; }

        public bool ShowNetwork { get; set; }

        /// <summary>
        /// Null means the title comes from ObjectTypes. Only null is replaced, so an empty string
        /// reaches the settings constructor, which rejects null or empty titles.
        /// </summary>
        public string Title { get; set; }

        public string Header { get; set; }

        public object AdditionalContent { get; set; }

        public string HelpTopic { get; set; }

        public bool ExpandEnvironmentVariables
        {
            get { return (bool)GetValue(ExpandEnvironmentVariablesProperty); }
            set { SetValue(ExpandEnvironmentVariablesProperty, value); }
        }

        public bool ShowIncludeSubfolders { get; set; }

        public bool AllowPickSpecialFolders { get; set; }

        public bool IsMultiselect
        {
            get { return (bool)GetValue(IsMultiselectProperty); }
            set { SetValue(IsMultiselectProperty, value); }
        }

        public bool CanCreate
        {
            get { return (bool)GetValue(CanCreateProperty); }
            set { SetValue(CanCreateProperty, value); }
        }
        
        public string NewFileOrFolderName
        {
            get { return (string)GetValue(NewFileOrFolderNameProperty); }
            set { SetValue(NewFileOrFolderNameProperty, value); }
        }

        public bool CanEditName
        {
            get { return (bool)GetValue(CanEditNameProperty); }
            set { SetValue(CanEditNameProperty, value); }
        }

        public string NewFileExtension
        {
            get { return (string)GetValue(NewFileExtensionProperty); }
            set { SetValue(NewFileExtensionProperty, value); }
        }

        public bool CanEditExtension
        {
            get { return (bool)GetValue(CanEditExtensionProperty); }
            set { SetValue(CanEditExtensionProperty, value); }
        }

        public string PrimaryButtonCaption
        {
            get { return (string)GetValue(PrimaryButtonCaptionProperty); }
            set { SetValue(PrimaryButtonCaptionProperty, value); }
        }

        /// <summary>
        /// The parameter must be interaction event args carrying a BrowseFileOrFolderObject. Each
        /// launcher call gets a callback that copies the choice into the object and sets
        /// IsConfirmed. That assignment exists only inside the callbacks, so confirmation is
        /// recorded only if the launcher invokes one.
        /// </summary>
        protected override void Invoke(object parameter)
        {
            Guard.ArgumentIsNotNull(PathValidator);
            Guard.ArgumentIsNotNull(PathFilter);
            Guard.ArgumentIsNotNull(parameter);
            // The guard's result is used as the typed value, so a wrong event args type or a
            // different interaction object fails here before any dialog opens.
            var interactionRequestedEventArgs = Guard.EnsureArgumentIsInstanceOfType<InteractionRequestedEventArgs>(parameter);
            var pathObject = Guard.EnsureArgumentIsInstanceOfType<BrowseFileOrFolderObject>(interactionRequestedEventArgs.InteractionObject);
            var browseDialogLauncher = ServiceLocator.GetService<IPathBrowseDialogLauncher>();

            // Example: with Title and Header null and ObjectTypes set to Folder, the title is the
            // "ChooseFolder" string from "common", and the header is that same string.
            var title = Title ?? GetTitleFromObjectTypes();
            var header = Header ?? title;

            // The object's current Path and IncludeSubfolders seed the dialog. IncludeSubfolders
            // is a bool, so InitialIncludeSubfolders is never null when it comes from this action.
            var dialogSettings = new FileOrFolderSelectionSettings(
                PathValidator,
                PathFilter,
                ObjectTypes,
                title,
                header,
                HelpTopic,
                pathObject.Path,
                AdditionalContent,
                ShowNetwork,
                ExpandEnvironmentVariables,
                ShowIncludeSubfolders,
                AllowPickSpecialFolders,
                CanCreate,
                NewFileOrFolderName,
                CanEditName,
                NewFileExtension,
                CanEditExtension,
                PrimaryButtonCaption,
                pathObject.IncludeSubfolders);

            if (CanCreate)
            {
                // The save callback and the single-select callback write Path; the multi-select
                // callback writes Paths. AssociatedObject goes to the launcher with the settings.
                browseDialogLauncher.ShowSaveFileOrFolderDialog(AssociatedObject, dialogSettings, (path, type, isIncludeSubfolders) =>
                {
                    pathObject.Path = path;
                    pathObject.ObjectType = type;
                    pathObject.IncludeSubfolders = isIncludeSubfolders;
                    pathObject.IsConfirmed = true;
                });
            }
            else if (IsMultiselect)
            {
                browseDialogLauncher.ShowSelectFilesOrFoldersDialog(AssociatedObject, dialogSettings, (paths, type, isIncludeSubfolders) =>
                {
                    pathObject.Paths = paths;
                    pathObject.ObjectType = type;
                    pathObject.IncludeSubfolders = isIncludeSubfolders;
                    pathObject.IsConfirmed = true;
                });
            }
            else
            {
                browseDialogLauncher.ShowSelectFileOrFolderDialog(AssociatedObject, dialogSettings, (path, type, isIncludeSubfolders) =>
                {
                    pathObject.Path = path;
                    pathObject.ObjectType = type;
                    pathObject.IncludeSubfolders = isIncludeSubfolders;
                    pathObject.IsConfirmed = true;
                });
            }

            pathObject.Handle();
        }

        /// <summary>
        /// Maps ObjectTypes to a resource key and returns the localized string from "common"; any
        /// value other than the three listed throws UnexpectedValueException, which carries that
        /// value.
        /// </summary>
        private string GetTitleFromObjectTypes()
        {
            string titleKey;
            switch (ObjectTypes)
            {
                case FileSystemObjectType.File:
                    titleKey = ChooseFile;
                    break;
                case FileSystemObjectType.Folder:
                    titleKey = ChooseFolder;
                    break;
                case FileSystemObjectType.FileOrFolder:
                    titleKey = ChooseFileOrFolder;
                    break;
                default:
                    throw new UnexpectedValueException(ObjectTypes);
            }
            return LocalizedResourcesProvider.GetResourceString(titleKey, "common");
        }
    }
}
