/*
 * Chat message asking the user to accept an agreement, limited to two agreement types. The Accept
 * and Reject commands set IsAccepted, raise its change notification and then invoke the optional
 * OnAccept or OnReject callback that the owner assigns.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.Chat.Services;
using NorveVia.Kis.UI.Chat.ViewModel;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Common;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
	[UiEventStatistics]
	public sealed class NecessaryAcceptAgreementMessageItem : MessageItem
	{
		public NecessaryAcceptAgreementMessageItem(BrinenoAgreementType brinenoAgreementType)
		{
			BrinenoAgreementType = brinenoAgreementType;
			// Any type other than the two integration variants trips this assertion.
			Guard.Assert(BrinenoAgreementType.In(BrinenoAgreementType.LicenseRestrictionsAndBrinenoIntegration, BrinenoAgreementType.BrinenoIntegration), $"Unexpected agreement type '{BrinenoAgreementType}'");

			Tracer.TraceInformation($"BrinenoAgreementType: {BrinenoAgreementType}");

			AcceptCommand = new DelegateCommand(() =>
			{
				IsAccepted = true;
				// IsAccepted has a plain private setter, so its change is announced by hand.
				RaisePropertyChanged(nameof(IsAccepted));
				OnAccept?.Invoke();
			});

			RejectCommand = new DelegateCommand(() =>
			{
				IsAccepted = false;
				RaisePropertyChanged(nameof(IsAccepted));
				OnReject?.Invoke();
            });
		}

		public BrinenoAgreementType BrinenoAgreementType { get; }
		public ICommand AcceptCommand { get; }
		public ICommand RejectCommand { get; }
		/// <summary>
		/// If these are left null, the commands still record the choice because of the
		/// null-conditional invoke.
		/// </summary>
		public Action OnAccept { get; set; }
		public Action OnReject { get; set; }
		public bool IsAccepted { get; private set; }

	}
}
