/*
 * Breach factory for free mode, built without a favicon retriever. Breaches for IsMyDaldario
 * accounts go through the base factory unchanged. All other breaches get a masked domain as title,
 * a date cut back to the first day of the breach year, the account login and the base-built info
 * list.
 */
using System.Linq;
using NorveVia.Kis.UI.CompromisedAccounts.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Drawing.Favicon;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Visuals.Converters.StringConverters;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel.Free
{
	public sealed class FreeModeBreachFactory : AccountBreachFactory
	{
		public FreeModeBreachFactory(ProductUrlProvider urlProvider, KisUiEventFactory uiEventFactory,
			IUiEventSender uiEventSender)
			: base(urlProvider, Option<FaviconRetrieverService>.None, uiEventFactory, uiEventSender)
		{
		}

		protected override Breach Create(AccountsBreach breach, AccountOverview overview)
		{
			// IsMyDaldario accounts get the full breach details.
			if (overview.IsMyDaldario)
			{
				return base.Create(breach, overview);
			}

			// The title is the breach domain after masking in WithDomain mode.
			var title = MaskedUrlConverter.Convert(breach.Domain, MaskedUrlConverter.MaskMode.WithDomain);
			// Only the year survives: a breach dated 14 August 2019 is shown as 1 January 2019.
			var date = new System.DateTime(breach.Date.Year, 1, 1);

			// CreateInfos comes from the base factory; its result is copied into a list for the
			// breach.
			return new AccountBreach(title, date, overview.Login, CreateInfos(breach).ToList(), Option<FaviconRetrieverService>.None);
		}
	}
}
