/*
 * Holds what a single compromised-account notification shows: the account name and how many leaks
 * were found for it. These sit on top of the problem notification's id, severity and commands. The
 * data object and its AccountName are guarded against null, and LeaksCount is copied as given.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
	public sealed class CompromisedAccountNotificationViewModel : ProblemNotificationViewModel
	{
		public CompromisedAccountNotificationViewModel(NotificationId id, NotificationSeverity severity, IList<NotificationCommand> commands, CompromisedAccountData compromisedAccountData) : base(id, severity, commands)
		{
			Guard.ArgumentIsNotNull(compromisedAccountData, "compromisedAccountData");
			Guard.ArgumentIsNotNull(compromisedAccountData.AccountName, "compromisedAccountData.AccountName");

			Account = compromisedAccountData.AccountName;
			Count = compromisedAccountData.LeaksCount;

		}

		public string Account { get; }
		public uint Count { get; }

		/// <summary>
		/// True only for exactly one leak; a Count of 0 gives false, the same as two or more.
		/// </summary>
		public bool IsSingle
		{
			get { return Count == 1; }
		}
	}
}
