/*
 * Turns the breaches listed in an account overview into Breach view models and splits them into
 * new ones (detailed data not yet read) and old ones, each list ordered newest first. Subclasses
 * decide how a Breach and a BreachInfo are built and supply the tracer. CreateInfos groups a
 * breach's leaked data by LeakGroup through ExtractTag and asks the subclass for one info per
 * non-empty group. Every info gets OpenKbArticle as its action, which opens a link from the url
 * provider. An unmapped data class makes ExtractTag throw while the infos are enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.Kis.UI.CompromisedAccounts.ViewModel
{
        public abstract class BreachFactory
    {
                protected BreachFactory(ProductUrlProvider urlProvider)
        {
            Guard.ArgumentIsNotNull(urlProvider);

            _urlProvider = urlProvider;
        }

        protected abstract Breach Create(AccountsBreach breach, AccountOverview overview);

        protected abstract BreachInfo CreateBreachInfo(LeakGroup tag, IList<LeakedData> compromisedData, Action openBreachKbArticle);

        protected abstract ComponentTracer Trace { get; }

        /// <summary>
        /// IsNew and IsOld are exact complements, so each found breach lands in exactly one of
        /// CreateNew or CreateOld.
        /// </summary>
        public bool IsNew(BreachReadData breach)
        {
            return !breach.IsDetailedDataRead;
        }

        public bool IsOld(BreachReadData breach)
        {
            return breach.IsDetailedDataRead;
        }

                /// <summary>
                /// The query is lazy: Create runs on each enumeration, so enumerating twice builds
                /// fresh Breach objects. IsNew is set after Create and overrides the default false.
                /// For example, unread breaches dated in March and in January come out with the
                /// March one first.
                /// </summary>
                public IEnumerable<Breach> CreateNew(AccountOverview overview)
        {
            return overview.BreachData.FoundBreaches
                .Where(IsNew)
                .OrderByDescending(q => q.Breach.Date)
                .Select(b =>
                            {
                                var breach = Create(b.Breach, overview);
                                breach.IsNew = true;
                                return breach;
                            });
        }

                /// <summary>
                /// Same ordering as CreateNew, but IsNew keeps its default false.
                /// </summary>
                public IEnumerable<Breach> CreateOld(AccountOverview overview)
        {
            return overview.BreachData.FoundBreaches
                .Where(IsOld)
                .OrderByDescending(q => q.Breach.Date)
                .Select(b => Create(b.Breach,overview));
        }

                /// <summary>
                /// Walks every LeakGroup member in the order GetMembers returns them and collects
                /// the leaked data for that group. For example, a breach with two Bank-class items
                /// and one ActivityHistory item yields two infos: Bank with two items and
                /// ActivityHistory with one. Personal is skipped because its list is empty. The
                /// result is lazy, so tracing, ExtractTag and any exception it throws happen only
                /// when the caller enumerates.
                /// </summary>
                protected IEnumerable<BreachInfo> CreateInfos(AccountsBreach breach)
        {
            Trace.TraceInformation($"Creating BreachInfos for AccountsBreach {breach.BreachName} {breach.Domain}");
            var infos = EnumOperations.GetMembers<LeakGroup>()
            .Select(tag =>
                    {
                        // ExtractTag runs once per item for every group, so each item is
                        // classified again on every pass.
                        var compromisedData = breach.LeakedData
                            .Where(d => ExtractTag(d) == tag)
                            .ToList();

                        // Empty groups give null here, and the Where below drops them, so no info
                        // is created without data.
                        var breachInfo = compromisedData.Count > 0
                                             ? CreateBreachInfo(tag, compromisedData, OpenKbArticle)
                                             : null;
                        // For an empty group this traces an empty value, because the info is null.
                        Trace.TraceInformation($"Created BreachInfo {breachInfo}");

                        return breachInfo;
                    })
            .Where(b => b != null);

            return infos;
        }

        /// <summary>
        /// Each listed number belongs to exactly one group, since the compiler rejects duplicate
        /// case labels. Any value not listed is treated as an error rather than placed in a group.
        /// </summary>
        private LeakGroup ExtractTag(LeakedData data)
        {
            switch (data.DataClass)
            {
                case (LeakedDataClass)1:
                case (LeakedDataClass)6:
                case (LeakedDataClass)7:
                case (LeakedDataClass)16:
                case (LeakedDataClass)17:
                case (LeakedDataClass)18:
                case (LeakedDataClass)35:
                case (LeakedDataClass)36:
                case (LeakedDataClass)40:
                case (LeakedDataClass)41:
                case (LeakedDataClass)52:
                case (LeakedDataClass)55:
                case (LeakedDataClass)59:
                case (LeakedDataClass)60:
                case (LeakedDataClass)92:
                    return LeakGroup.Bank;

                case (LeakedDataClass)2:
                case (LeakedDataClass)3:
                case (LeakedDataClass)9:
                case (LeakedDataClass)12:
                case (LeakedDataClass)13:
                case (LeakedDataClass)14:
                case (LeakedDataClass)15:
                case (LeakedDataClass)21:
                case (LeakedDataClass)22:
                case (LeakedDataClass)25:
                case (LeakedDataClass)26:
                case (LeakedDataClass)27:
                case (LeakedDataClass)28:
                case (LeakedDataClass)29:
                case (LeakedDataClass)30:
                case (LeakedDataClass)31:
                case (LeakedDataClass)32:
                case (LeakedDataClass)33:
                case (LeakedDataClass)34:
                case (LeakedDataClass)37:
                case (LeakedDataClass)38:
                case (LeakedDataClass)39:
                case (LeakedDataClass)43:
                case (LeakedDataClass)45:
                case (LeakedDataClass)48:
                case (LeakedDataClass)50:
                case (LeakedDataClass)51:
                case (LeakedDataClass)53:
                case (LeakedDataClass)54:
                case (LeakedDataClass)56:
                case (LeakedDataClass)57:
                case (LeakedDataClass)58:
                case (LeakedDataClass)61:
                case (LeakedDataClass)62:
                case (LeakedDataClass)63:
                case (LeakedDataClass)64:
                case (LeakedDataClass)65:
                case (LeakedDataClass)66:
                case (LeakedDataClass)67:
                case (LeakedDataClass)68:
                case (LeakedDataClass)69:
                case (LeakedDataClass)70:
                case (LeakedDataClass)73:
                case (LeakedDataClass)74:
                case (LeakedDataClass)75:
                case (LeakedDataClass)76:
                case (LeakedDataClass)78:
                case (LeakedDataClass)79:
                case (LeakedDataClass)80:
                case (LeakedDataClass)81:
                case (LeakedDataClass)82:
                case (LeakedDataClass)83:
                case (LeakedDataClass)84:
                case (LeakedDataClass)85:
                case (LeakedDataClass)86:
                case (LeakedDataClass)87:
                case (LeakedDataClass)88:
                case (LeakedDataClass)93:
                case (LeakedDataClass)95:
                case (LeakedDataClass)96:
                case (LeakedDataClass)97:
                    return LeakGroup.Personal;

                case (LeakedDataClass)4:
                case (LeakedDataClass)5:
                case (LeakedDataClass)8:
                case (LeakedDataClass)10:
                case (LeakedDataClass)11:
                case (LeakedDataClass)19:
                case (LeakedDataClass)20:
                case (LeakedDataClass)23:
                case (LeakedDataClass)24:
                case (LeakedDataClass)42:
                case (LeakedDataClass)44:
                case (LeakedDataClass)46:
                case (LeakedDataClass)47:
                case (LeakedDataClass)49:
                case (LeakedDataClass)71:
                case (LeakedDataClass)72:
                case (LeakedDataClass)77:
                case (LeakedDataClass)89:
                case (LeakedDataClass)90:
                case (LeakedDataClass)91:
                case (LeakedDataClass)94:
                    return LeakGroup.ActivityHistory;

                // The exception escapes through the CreateInfos enumeration, so one unmapped item
                // stops the infos for the whole breach.
                default:
                    throw new UnexpectedValueException(data.DataClass);
            }
        }

        /// <summary>
        /// Starts the browser launch without awaiting it and fetches the link from the url provider
        /// on every call; every BreachInfo's open command runs this.
        /// </summary>
        private void OpenKbArticle()
        {
            WebBrowserLauncher.OpenInDefaultBrowserAsync(_urlProvider.CompromisedNumbersLeakedDataKbLink());
        }

        private readonly ProductUrlProvider _urlProvider;
    }
}
