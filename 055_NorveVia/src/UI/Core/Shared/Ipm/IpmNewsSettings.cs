/*
 * Keeps an editable working copy of the current user's news settings next to the state last loaded
 * from storage. The constructor looks up preferences for the current user SID and loads both
 * states. EnableNews edits the working copy, and HasChanges compares the copy with the loaded
 * state. When IsBulkApply is true, setters only change the working copy, and the caller must call
 * ApplyChanges or RevertChanges later.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Services;

namespace NorveVia.UI.Core.Shared.Ipm;
public sealed class IpmNewsSettings
{
	private readonly IIpmUserPreferences _userPreferences;

	private IpmUserPersistentSettings? _currentSettings;
	private IpmUserPersistentSettings? _defaultSettings = new();

	/// <summary>
	/// Starts as an empty delegate, so it can be raised without a null check.
	/// </summary>
	public event DataEventHandler<bool> NewsEnabledChanged = EmptyDelegate.For<DataEventHandler<bool>>();

	public IpmNewsSettings(
		IIpmUserPreferencesPersistentStorage  userPreferencesStorage,
		IIdentityProvider                     identityProvider)
	{
		Guard.ArgumentIsNotNull(userPreferencesStorage);
		Guard.ArgumentIsNotNull(identityProvider);

		_userPreferences = userPreferencesStorage.GetUserPreferences(identityProvider.CurrentUserSid);
		Guard.IsNotNull(_userPreferences, $"{nameof(_userPreferences)} must be not null.");

		LoadSettings();
	}

	public bool IsBulkApply { get; set; }

	public bool EnableNews
	{
		get => _currentSettings!.EnableNews;
		set
		{
			// Setting the value it already has returns early, so nothing is written and no event
			// is raised.
			if(EnableNews == value)
				return;

			_currentSettings!.EnableNews = value;

			if(!IsBulkApply)
			{
				// ApplyChanges also reloads from storage, so after a non-bulk set both states hold
				// what was just stored.
				ApplyChanges();
			}

			NewsEnabledChanged(this, new DataEventArgs<bool>(EnableNews));
		}
	}

	public bool EnableSimpleNews => _currentSettings!.EnableSimpleNews;

	public bool HasChanges => !_currentSettings!.Equals(_defaultSettings);

	public void ApplyChanges()
	{
		_userPreferences.SetUserSettings(_currentSettings!);
		LoadSettings();
	}

	private void LoadSettings()
	{
		_userPreferences.GetUserSettings(ref _defaultSettings!);
		Guard.IsNotNull(_defaultSettings, "_settings must be not null.");
		//Need allocate new object by DeepCopy
		_currentSettings = _defaultSettings.DeepCopy();
	}

	public void RevertChanges()
	{
		_currentSettings = _defaultSettings!.DeepCopy();
		NewsEnabledChanged(this, new DataEventArgs<bool>(EnableNews));
	}
}
