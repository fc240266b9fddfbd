/*
 * An enumerable set of notification center page view models, with a default page, lookup by name
 * and a selection-availability flag.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.ViewModelProvider
{
	public interface INotificationCenterViewModelProvider : IEnumerable<BaseViewModel>
	{
		bool IsSelectionAvailable { get; }
		BaseViewModel DefaultPage { get; }
		
		BaseViewModel GetView(string name);
	}
}
