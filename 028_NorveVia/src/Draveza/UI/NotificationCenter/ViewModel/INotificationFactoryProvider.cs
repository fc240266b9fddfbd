/*
 * Exposes two sequences of notification view model factories: the regular
 * NotificationViewModelFactory ones and the optional CustomNotificationViewModelFactory ones.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
	public interface INotificationFactoryProvider
	{
		IEnumerable<NotificationViewModelFactory> Factories { get; }
		IEnumerable<CustomNotificationViewModelFactory> OptionalCustomFactories { get; }
	}
}
