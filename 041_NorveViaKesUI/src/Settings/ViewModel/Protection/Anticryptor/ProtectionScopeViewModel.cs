/*
 * Connects the anticryptor protection-scope settings to a view that picks either whole-system
 * protection or a list of specific folders. The mode and the folder list are read from the shared
 * settings object, and every change is written back through Settings.Configure. Converting,
 * comparing and applying folder rules plug into the generic list logic of the base view model
 * through overrides. Add and edit open a ProtectionScopePathsList dialog through
 * AddOrUpdateProtectionScopeRequest, and its callback applies the entered paths to
 * SpecificFoldersList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.String;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Anticryptor
{
	public sealed class ProtectionScopeViewModel : AnticryptorItemsViewModel< ProtectionScopePathItem, ProtectionScopePathsList, FolderRule >
	{
		private ProtectionScopeMode _protectionScopeMode;
		
		[ SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" ) ]
		public ProtectionScopeViewModel( IConfigurableValue< NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Settings > settings,
										 Func< ProtectionScopePathItem > itemViewModelFactory,
										 Func< ProtectionScopePathsList > itemListViewModelFactory,
                                         IPasswordAllowanceChecker passwordAllowanceChecker )
			: base( settings, itemViewModelFactory, itemListViewModelFactory, passwordAllowanceChecker )
		{
            // The mode is read once from settings here, and afterwards only the
            // ProtectionScopeMode setter changes the field.
            _protectionScopeMode = this.Settings.Value.SfAntiCryptor.ProtectionScope.Value;

            AddProtectionScope = new DelegateCommand( AddProtectionScopeHandler, () => (!IsReadOnly && !IsBusy));
            // The execute lambda calls GuardedSingle and so assumes the canExecute check below:
            // exactly one selected item that is not read-only.
            EditProtectionScope = new DelegateCommand< IEnumerable >( selectedItems => EditProtectionScopeHandler( selectedItems.Cast< ProtectionScopePathItem >().GuardedSingle() ),
                                                                        selectedItems =>
                                                                                     (!IsReadOnly) && (!IsBusy) && (selectedItems != null) &&
                                                                                     (selectedItems.Cast< ProtectionScopePathItem >().Count() == 1) &&
                                                                                     (!selectedItems.Cast< ProtectionScopePathItem >().GuardedSingle().IsReadOnly()) );
		}

                public ICommand AddProtectionScope        { get; }
		public ICommand EditProtectionScope       { get; }

		public ProtectionScopeMode ProtectionScopeMode
		{
			get {
				return _protectionScopeMode;
			}
			set {
				// Settings are written and the empty flag is refreshed only when SetProperty
				// reports a real change of value.
				if(SetProperty( ref _protectionScopeMode, value ))
				{
					Settings.Configure( settings => settings.SfAntiCryptor.ProtectionScope.Value = _protectionScopeMode );
					// IsSharedFoldersListEmpty depends on the mode, so it must be notified along
					// with it.
					RaisePropertyChanged( nameof( IsSharedFoldersListEmpty ) );
				}
			}
		}

		public bool IsProtectionScopeReadOnly
		{
			get {
				// The scope becomes read-only when the folder list is marked Mandatory in
				// settings.
				return Settings.Value.SfAntiCryptor.SpecificFoldersList.Mandatory;
			}
		}

		public bool IsSharedFoldersListEmpty
		{
			get
			{
				// This is false in WholeSystem mode even if the list is empty, so the view only
				// reports an empty list when it matters.
				return Items.IsEmpty() && (ProtectionScopeMode == ProtectionScopeMode.SpecificFolders);
			}
		}

		public bool CanCommit()
		{
			// This checks the rule list in settings rather than Items, so committing
			// SpecificFolders mode needs at least one stored rule.
			return (ProtectionScopeMode == ProtectionScopeMode.WholeSystem) || (Settings.Value.SfAntiCryptor.SpecificFoldersList.Value.Count > 0);
		}

		public ConfirmationRequest AddOrUpdateProtectionScopeRequest { get; } = new ConfirmationRequest();

		protected override void ApplySettingsItemList( Action< IList< FolderRule > > change )
		{
			// Base-class list edits go through Configure, so they reach the settings the same way
			// as the commands.
			Settings.Configure( settings => change( settings.SfAntiCryptor.SpecificFoldersList.Value ) );
		}

		protected override FolderRule ConvertListItemToSettingsItem( ProtectionScopePathItem listItem )
		{
			return new FolderRule  { Path = listItem.Path, Enabled = listItem.Enabled };
		}

		protected override ProtectionScopePathItem ConvertSettingsItemToListItem( FolderRule folderRule )
		{
			return new ProtectionScopePathItem( folderRule.Path ) { Enabled = folderRule.Enabled };
		}

		protected override IEnumerable< ProtectionScopePathItem > GetAddedItems( ProtectionScopePathsList items )
		{
			return items.SharedFolderPaths;
		}

		protected override IList< NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.FolderRule > GetSettingsItemList()
		{
			return Settings.Value.SfAntiCryptor.SpecificFoldersList.Value;
		}

		protected override bool IsEqualByKeyFields( ProtectionScopePathItem item1, ProtectionScopePathItem item2 )
		{
			// Items match only if Path is equal under ordinal, case-sensitive string comparison
			// and Enabled is also equal.
			return (item1 != null) && (item2 != null) && item1.Path.Equals( item2.Path ) && (item1.Enabled == item2.Enabled);
		}

		protected override string ListItemToString( ProtectionScopePathItem listItem )
		{
			return listItem.Path;
		}

		protected override void OnItemsChanged( ObservableCollection< ProtectionScopePathItem > oldItems, ObservableCollection< ProtectionScopePathItem > newItems )
		{
			base.OnItemsChanged( oldItems, newItems );
			// When the base class replaces the collection, the empty flag is raised again for the
			// new one.
			RaisePropertyChanged( nameof( IsSharedFoldersListEmpty ) );
		}

		private void AddProtectionScopeHandler()
		{
			// A new, empty list object holds the dialog input for a new rule.
			var data = new ProtectionScopePathsList();
			AddOrUpdateProtectionScopeRequest.Raise( data, () => {
				Settings.Configure(( settings ) => {
					// Added rules take both the Path and the Enabled flag from the list items.
					settings.SfAntiCryptor.SpecificFoldersList.Value.AddRange( data.SharedFolderPaths.Select( path => new FolderRule() { Path = path.Path, Enabled = path.Enabled } ) );
				} );
			});
		}

		private void EditProtectionScopeHandler( ProtectionScopePathItem pathItem )
		{
			var data = new ProtectionScopePathsList()
			{
				PathsListString = pathItem.Path,
				IsCreateNewItemMode = false
			};
			// Rules change only inside the callback given to Raise, not when the dialog is first
			// shown.
			AddOrUpdateProtectionScopeRequest.Raise( data, () =>	
			{
				Settings.Configure(( settings ) => {
				// The edited rule is located by path, ignoring case, and its position is kept so
				// the replacements take its place.
				int index = settings.SfAntiCryptor.SpecificFoldersList.Value.IndexOf( ( f ) => f.Path.Equals( pathItem.Path, StringComparison.OrdinalIgnoreCase ) );
				settings.SfAntiCryptor.SpecificFoldersList.Value.RemoveAt( index );
				// Inserting the reversed sequence at one index keeps the entered order: with B, A
				// reversed from A, B at index 2, the list ends …, A, B. Every new rule copies
				// Enabled from the edited item, not from the dialog entries.
				data.SharedFolderPaths.Reverse().ForEach( item => { settings.SfAntiCryptor.SpecificFoldersList.Value.Insert( index, new FolderRule() { Path = item.Path, Enabled = pathItem.Enabled }); } );
				} );
			} );
		}
	}
}
