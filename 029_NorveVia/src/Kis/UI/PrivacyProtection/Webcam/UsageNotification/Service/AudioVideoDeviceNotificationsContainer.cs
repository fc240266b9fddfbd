/*
 * Tracks one open WPF window per device-usage session, keyed by values copied from a native access
 * event. Keys are compared through AudioVideoDeviceSessionKeyComparer, so that comparer, not the
 * key class, decides which sessions count as equal. Callers build a key from an event, store its
 * window, look sessions up by predicate or by process and device type, and remove the key when
 * done.
 */
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor;
using NorveVia.Platform.UI.Shell.Services.Settings.Settings;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service
{
	public sealed class AudioVideoDeviceNotificationsContainer
	{
		public IReadOnlyDictionary<AudioVideoDeviceSessionKey, Window> Windows => _windows;

		/// <summary>
		/// Returns null when no key matches, since the key is a class and FirstOrDefault yields its
		/// default.
		/// </summary>
		public AudioVideoDeviceSessionKey GetKey(Func<AudioVideoDeviceSessionKey, bool> predicate) => _windows.Keys.FirstOrDefault(predicate);

		/// <summary>
		/// Indexer assignment replaces the window of an equal key instead of throwing on a
		/// duplicate.
		/// </summary>
		public void AddWindow(AudioVideoDeviceSessionKey key, Window window) => _windows[key] = window;
		/// <summary>
		/// Removing a key that is not present does nothing.
		/// </summary>
		public void RemoveWindow(AudioVideoDeviceSessionKey key) => _windows.Remove(key);

		/// <summary>
		/// Matches on process id and device type only, ignoring device name, path and name, so any
		/// session of that kind for the process counts.
		/// </summary>
		public bool Contains(ulong uniqueProcessId, NorveVia.Platform.UI.Shell.Services.Settings.Settings.AudioVideoDevice deviceType) =>
			_windows.Keys.Any(k => k.UniqueProcessId == uniqueProcessId && k.DeviceType == deviceType);

		private readonly Dictionary<AudioVideoDeviceSessionKey, Window> _windows = new Dictionary<AudioVideoDeviceSessionKey, Window>(AudioVideoDeviceSessionKeyComparer.Instance);
	}
	
	public sealed class AudioVideoDeviceSessionKey
	{
		/// <summary>
		/// Reads the event's fields once into get-only properties, so later changes to the event do
		/// not alter the key.
		/// </summary>
		public AudioVideoDeviceSessionKey(AccessNotifyEvent accessNotifyEvent)
		{
			Guard.ArgumentIsNotNull(accessNotifyEvent);
			UniqueProcessId = accessNotifyEvent.UniqueProcessId;
			DeviceName = accessNotifyEvent.DeviceName;
			DeviceType = accessNotifyEvent.StreamType.ToDeviceType();
			Path = accessNotifyEvent.Path;
			Name = accessNotifyEvent.Name;
		}

		public ulong UniqueProcessId { get; }
		public string DeviceName { get; }
		public string Path { get; }
		public string Name { get; }
		public NorveVia.Platform.UI.Shell.Services.Settings.Settings.AudioVideoDevice DeviceType { get; }

		/// <summary>
		/// Path and Name are left out of the text.
		/// </summary>
		public override string ToString() => $"DeviceType: {DeviceType}, DeviceName: {DeviceName}, UniqueProcessId: {UniqueProcessId}";
	}
}
