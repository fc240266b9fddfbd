/*
 * Presents one compromised phone number together with its leak count. The raw number taken from
 * AccountName is kept private and is shown only in masked form, through the injected
 * PhoneNumberInputConverter. All three inputs are guarded against null.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Core.MaskedInputConverters;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
	public sealed class CompromisedPhoneNotificationViewModel : ProblemNotificationViewModel
	{
		readonly string _phoneNumber;
		readonly PhoneNumberInputConverter _inputConverter;

		public CompromisedPhoneNotificationViewModel(NotificationId id, NotificationSeverity severity, IList<NotificationCommand> commands, CompromisedAccountData compromisedAccountData, PhoneNumberInputConverter inputConverter) : base(id, severity, commands)
		{
			Guard.ArgumentIsNotNull(compromisedAccountData, "compromisedAccountData");
			Guard.ArgumentIsNotNull(compromisedAccountData.AccountName, "compromisedAccountData.AccountName");
			Guard.ArgumentIsNotNull(inputConverter, "inputConverter");

			_phoneNumber = compromisedAccountData.AccountName;
			_inputConverter = inputConverter;
			Count = compromisedAccountData.LeaksCount;

		}

		/// <summary>
		/// Computed on every read rather than stored, so the converter runs each time the view
		/// binds to it; the unmasked number is never exposed as a property.
		/// </summary>
		public string MaskPhoneNumber => _inputConverter.Mask(_phoneNumber);
		public uint Count { get; }

		/// <summary>
		/// Count 1 yields true; 0 and any larger count yield false.
		/// </summary>
		public bool IsSingle
		{
			get { return Count == 1; }
		}
	}
}
