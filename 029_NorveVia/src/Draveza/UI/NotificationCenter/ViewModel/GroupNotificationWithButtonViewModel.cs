/*
 * Extends a group notification with one button. The supplied action, guarded against null, is
 * wrapped in a DelegateCommand, and the HasNotificationGroup flag is stored as given.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
	public class GroupNotificationWithButtonViewModel : GroupNotificationViewModel
	{
		public GroupNotificationWithButtonViewModel(GroupId group, NotificationSeverity severity, ProductType productType, Action commandAction, bool hasNotificationGroup)
			: base(group, severity, productType)
		{
			Guard.ArgumentIsNotNull(commandAction, "commandAction");
			HasNotificationGroup = hasNotificationGroup;
			// Created once, so Command returns the same instance for the life of the view model.
			Command = new DelegateCommand(commandAction);
		}

		public bool HasNotificationGroup { get; }
		public DelegateCommand Command { get; }
	}
}
