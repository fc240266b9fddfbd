/*
 * Phone-number counterpart of the multiple-accounts notification. It reads the same
 * MultipleCompromisedAccountsData type and copies its totals once in the constructor.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
	public sealed class CompromisedMultiplePhonesNotificationViewModel : ProblemNotificationViewModel
	{
		public CompromisedMultiplePhonesNotificationViewModel(NotificationId id, NotificationSeverity severity, IList<NotificationCommand> commands, MultipleCompromisedAccountsData multipleCompromisedAccountsData)
			: base(id, severity, commands)
		{
			Guard.ArgumentIsNotNull(multipleCompromisedAccountsData, "multipleCompromisedAccountsData");
			LeaksCount = multipleCompromisedAccountsData.LeaksCount;
			// The phone count comes from the data's AccountsCount; for example, AccountsCount 3
			// shows as PhonesCount 3, since this type has no separate phone total.
			PhonesCount = multipleCompromisedAccountsData.AccountsCount;
		}

		public uint LeaksCount { get; }
		public uint PhonesCount { get; }
	}
}
