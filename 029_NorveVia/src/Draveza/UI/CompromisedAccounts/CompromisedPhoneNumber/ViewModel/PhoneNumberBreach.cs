/*
 * Represents a phone-number breach as a sealed subtype of Breach that adds no state or behaviour;
 * both constructors pass their arguments unchanged to the matching base constructor.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel
{
  using System;
  using System.Collections.Generic;

  using NorveVia.Kis.UI.CompromisedAccounts.ViewModel;
  using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
  using NorveVia.UI.Common.Drawing.Favicon;
  using NorveVia.UI.Core.Statistic;
  using NorveVia.UI.Framework.Eka.Optional;

  [UiEventStatistics]
  public sealed class PhoneNumberBreach : Breach
  {
    /// <summary>
    /// Builds the entry from an AccountsBreach record and the checked account; the favicon service
    /// is wrapped in Option, so it may be absent.
    /// </summary>
    public PhoneNumberBreach(AccountsBreach         breach,
                             string                 account,
                             List<BreachInfo>       breachInfos,
                             Option<FaviconRetrieverService> faviconRetrieverService)
      : base(breach, account, breachInfos, faviconRetrieverService)
    {
    }

    /// <summary>
    /// Builds the entry from a site URL, breach date and phone number, without an AccountsBreach
    /// record.
    /// </summary>
    public PhoneNumberBreach(string                 url,
                             DateTime               date,
                             string                 phoneNumber,
                             List<BreachInfo>       breachInfos,
                             Option<FaviconRetrieverService> faviconRetrieverService)
      : base(url, date, phoneNumber, breachInfos, faviconRetrieverService)
    {
    }  
  }
}
