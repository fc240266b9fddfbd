using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ParentalControl;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel
{
	/// <summary>
	/// Class that appends the possibility to interact with internal editable cache representing state of <typeparamref name="T"/> searched by mechanism connected with passed
	/// <paramref name="getItemsList"/> callback - rules, rule lists etc. as observable type <see cref="ObservableCollection{T}"/> and watch for changes.
	/// </summary>
	/// <typeparam name="T">Element tracked by settings.</typeparam>
	public class EditableSettingsList<T> : BaseViewModel where T : PragueStruct
	{
		private readonly ISettingsWithEnabled<ParentalControlExTaskSettings> _settingsController;
		private readonly ISettingsApplier _settingsApplier;
		private readonly Func<ParentalControlExUserSettings, IList<T>> _getItemsList;
		private ParentalControlExTaskSettings _settings;
		private ParentalControlExUserSettings _userSettings;
		private readonly string _userId;
		private ObservableCollection<T> _items;

		public event EventHandler ItemsRecreated = (sender, args) => { };

		/// <summary>
		/// Creates class instance.
		/// </summary>
		/// <param name="settingsManager">The settings use to retrieve at the moment filters for use only for edition. <see cref="EditableSettingsList{TSetting}.ApplyChanges"/>.</param>
		/// <param name="settingsApplier">Settings applier shortkas that allows to block settings notifications.</param>
		/// <param name="userIdRetriever">Retrieve userId for refresh.</param>
		/// <param name="getItemsList">Functional delegate that knows where to retrieve data from settings.</param>
		/// <param name="itemsComparer"><see cref="IEqualityComparer{T}"/> that knows how to perform logical comparison for filters if refreash usage is needed.</param>
		public EditableSettingsList(ISettingsManager settingsManager, ISettingsApplier settingsApplier, IUserIdRetriever userIdRetriever, Func<ParentalControlExUserSettings, IList<T>> getItemsList, IEqualityComparer<T> itemsComparer)
		{
			Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
			Guard.ArgumentIsNotNull(settingsApplier, nameof(settingsApplier));
			Guard.ArgumentIsNotNull(userIdRetriever, nameof(userIdRetriever));

			Guard.ArgumentIsNotNull(getItemsList, nameof(getItemsList));
			Guard.ArgumentIsNotNull(itemsComparer, nameof(itemsComparer));

			_settingsApplier = settingsApplier;
			// The user id is read once at construction, so every reload and commit targets this
			// same user.
			_userId = userIdRetriever.GetUserId();
			_getItemsList = getItemsList;
			ItemsComparer = itemsComparer;
			_settingsController = settingsManager.ParentalControlSettings;
			// Any settings change replaces Items with a fresh copy. Uncommitted edits are
			// discarded, and holders of the old collection must re-read Items after
			// ItemsRecreated.
			_settingsController.Changed += (o, e) => ReloadSettings();
			// Initial load, so Items is never null once the constructor returns.
			ReloadSettings();
		}

		/// <summary>
		/// Watches for real <see cref="T"/> filters - elements that are using in Aop and filtering requests.
		/// This collection is editable runtime cache and <see cref="EditableSettingsList{TSetting}.ApplyChanges"/> is the method of "commit" changes.
		/// Actually it is connected with <see cref="ParentalControlExUserSettings{TSetting}.WebFilters"/>, <see cref="ParentalControlExUserSettings{TSetting}.ApplicationFilters"/>,
		/// <see cref="ParentalControlExUserSettings{TSetting}.AllowedUserApplications"/>.
		/// </summary>
		public ObservableCollection<T> Items
		{
			get => _items;
			private set
			{
				_items = value;
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// Returns or sets comparer that knows how to perform semantic comparsion of <typeparamref name="T"/>.
		/// </summary>
		public IEqualityComparer<T> ItemsComparer { get; private set; }

		/// <summary>
		/// Find item by semantic, not typical comparison defined in <see cref="ItemsComparer"/>.
		/// </summary>
		public T FindItem(T itemToFind)
		{
			Guard.ArgumentIsNotNull(itemToFind, nameof(itemToFind));
			// Returns the first semantic match in Items order, or default(T) when nothing matches.
			return Items.FirstOrDefault(item => ItemsComparer.Equals(item, itemToFind));
		}

		/// <summary>
		/// Synchronizes internal editable cache with settings storage.
		/// Currently real items are in <see cref="ParentalControlExUserSettings"/>".
		/// All refresh procesure after this method don't made because of we stay in UI and don't need to reload settings later due to refresh delay.
		/// </summary>
		public void ApplyChanges()
		{
			// The stored list inside _userSettings is rewritten in place from Items. Committing an
			// empty Items clears the stored list.
			var actualItems = _getItemsList(_userSettings);
			actualItems.Clear();
			actualItems.AddRange(Items);

			// The per-user part is put back into the task settings before the whole task settings
			// object is applied.
			_settings.SetUserSettings(_userId, _userSettings);
			var settingsToApply = _settings;
			_settingsApplier.ApplyWithSupressSettingsSavedNotification(_settingsController, settingsToApply);
		}

		private void ReloadSettings()
		{
			// WARNING!!!
			// Due to Daldario internals we can't use return object directly (item as T), because then Daldario removes it from settings. But we need to keep
			// values in settings. That is why we use DeepCopyStruct, no better ideas've been found.
			_settings = _settingsController.GetSettings();
			_userSettings = _settings.GetPerUserSettings(_userId);
			// The cast assumes DeepCopyStruct returns an object of the same runtime type T.
			Items = new ObservableCollection<T>(_getItemsList(_userSettings).Select(item => (T)item.DeepCopyStruct()));
			// Raised only after Items holds the new collection, so handlers see the reloaded
			// items.
			ItemsRecreated(this, EventArgs.Empty);
		}
	}
}
