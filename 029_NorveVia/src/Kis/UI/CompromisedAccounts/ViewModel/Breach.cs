/*
 * Builds the screen model for one breach found for an account: the site address, date, account
 * string and a separate copy of the breach's info list. If a favicon service is supplied,
 * retrieval of the site's icon starts in the constructor and is delivered through a callback. The
 * callback stores the image and raises change notifications. IsNew starts false and is set from
 * outside by the factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Drawing.Favicon;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.UI.CompromisedAccounts.ViewModel
{
               public abstract class Breach: BaseViewModel
    {
        public bool IsNew { get; set; } = false;

                /// <summary>
                /// Takes the site and date from the breach record and passes the account string
                /// into the phoneNumber parameter of the main constructor.
                /// </summary>
                public Breach(AccountsBreach breach, string account, 
                              List<BreachInfo> breachInfos, 
                              Option<FaviconRetrieverService> faviconRetrieverService) :
            this(breach.Domain, breach.Date, account, breachInfos, faviconRetrieverService)
        { }

                public Breach(string url, DateTime date, string phoneNumber, List<BreachInfo> breachInfos, 
                      Option<FaviconRetrieverService> faviconRetrieverService)
        {
            Guard.ArgumentIsNotNull(url);
            Guard.ArgumentIsNotNull(phoneNumber);
            Guard.ArgumentIsNotNull(breachInfos);
            Guard.ArgumentIsNotNull(faviconRetrieverService);

            Url         = url;
            Date        = date;
            PhoneNumber = phoneNumber;
            // ToList makes a new list, so later changes to the caller's list do not reach this
            // view model.
            BreachInfos = breachInfos.ToList();

            // Url must be assigned before this line because the lambda reads it; the retrieval is
            // applied only to a contained service, and OnFaviconDownloaded may run later, after
            // construction has returned.
            _faviconRetriever = faviconRetrieverService.Lift(f => f.RetrieveFaviconAsync(Url, OnFaviconDownloaded));
        }

        
                public string Url { get; set; }

        
                public string PhoneNumber { get; set; }

        
                public DateTime Date { get; set; }

        
                public List<BreachInfo> BreachInfos { get; set; }

        
                public ImageSource Favicon { get; private set; }

                /// <summary>
                /// Stays false until the favicon callback delivers a non-null image.
                /// </summary>
                public bool IsFaviconLoaded => Favicon != null;

        /// <summary>
        /// Both notifications are raised because IsFaviconLoaded is computed from Favicon and has
        /// no setter that could announce its own change.
        /// </summary>
        private void OnFaviconDownloaded(ImageSource favicon)
        {
            Favicon = favicon;
            RaisePropertyChanged(nameof(Favicon));
            RaisePropertyChanged(nameof(IsFaviconLoaded));
        }

        /// <summary>
        /// Keeps the result of the lifted retrieval call for the lifetime of this view model.
        /// </summary>
        private readonly Option<IFaviconDownloadListener> _faviconRetriever;
    }
}
