/*
 * Presents a compromised bank card notification, keeping the card number taken from the account
 * data private and exposing only a masked form produced by the supplied converter.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Core.MaskedInputConverters;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel;

public sealed class CompromisedBankCardNotificationViewModel : ProblemNotificationViewModel
{
    private readonly string _bankCardNumber;

    private readonly BankCardInputConverter _inputConverter;

    public CompromisedBankCardNotificationViewModel(NotificationId id,
                                                    NotificationSeverity severity,
                                                    IList<NorveVia.Kis.UI.NotificationCenter.Service.NotificationCommand> commands,
                                                    CompromisedAccountData compromisedAccountData,
                                                    BankCardInputConverter inputConverter)
        : base(id, severity, commands)
    {
        // The ?. operator yields null instead of throwing when the account data itself is null, so
        // that case also reaches the guard.
        _bankCardNumber = Guard.EnsureIsNotNull(compromisedAccountData?.AccountName);
        _inputConverter = Guard.EnsureArgumentIsNotNull(inputConverter);
    }

    /// <summary>
    /// Masked afresh on every read; the raw number is not exposed by any public member of this
    /// class.
    /// </summary>
    public string MaskedBankCardNumber => _inputConverter.Mask(_bankCardNumber);
}
