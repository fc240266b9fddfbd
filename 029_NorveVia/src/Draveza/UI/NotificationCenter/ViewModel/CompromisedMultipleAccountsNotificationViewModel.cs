/*
 * Carries the two totals shown when leaks span several accounts: the number of leaks and the
 * number of affected accounts. Both are copied once from the data object in the constructor.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
	public sealed class CompromisedMultipleAccountsNotificationViewModel : ProblemNotificationViewModel
	{
		public CompromisedMultipleAccountsNotificationViewModel(NotificationId id, NotificationSeverity severity, IList<NotificationCommand> commands, MultipleCompromisedAccountsData multipleCompromisedAccountsData) : base(id, severity, commands)
		{
			Guard.ArgumentIsNotNull(multipleCompromisedAccountsData, "multipleCompromisedAccountsData");
			LeaksCount = multipleCompromisedAccountsData.LeaksCount;
			AccountsCount = multipleCompromisedAccountsData.AccountsCount;
		}

		public uint LeaksCount { get; }
		/// <summary>
		/// Has a private setter, but only the constructor assigns it, so the value stays fixed
		/// after construction.
		/// </summary>
		public uint AccountsCount { get; private set; }
	}
}
