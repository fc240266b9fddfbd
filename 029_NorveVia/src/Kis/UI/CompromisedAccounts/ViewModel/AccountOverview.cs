/*
 * Wraps one detected compromised account for display, turning its data into a login, a breach
 * list, unread and total counts, and a visual list state. The constructor checks the input and
 * records whether the account is in the MyDaldario check group. It then stores the data and runs
 * Update once. Subclasses decide how unread breaches are counted. Update sets every derived
 * property before it raises any change notification.
 */
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Framework.Guards;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.CompromisedAccounts.ViewModel
{
    public abstract class AccountOverview : BaseViewModel
    {
        /// <summary>
        /// Update calls this with the same breach list it uses for the other values, so the unread
        /// count always matches Breaches and TotalCount.
        /// </summary>
        protected abstract int CountUnread(IEnumerable<BreachReadData> breaches);

        protected AccountOverview(DetectedCompromisedAccountData data)
        {
            Guard.ArgumentIsNotNull(data);
            Guard.ArgumentIsNotNullOrWhiteSpace(data.Login);
            Guard.ArgumentIsNotNull(data.FoundBreaches);

            IsMyDaldario = data.CheckGroup == UserAccountCheckGroup.MyDaldario;

            BreachData = data;
            // A subclass override of Update runs here, before the subclass constructor body, so it
            // must not rely on fields that body sets.
            Update(data.Login, data.FoundBreaches);
        }

        #region Properties

        public string Login { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is my daldario profile account.
        /// </summary>
        public bool IsMyDaldario { get; }

        /// <summary>
        /// Количество не просмотренных (NEW) утечек
        /// </summary>
        public int UnreadBreachCount { get; private set; }

        /// <summary>
        /// Получает или задает общее количество найденных в аккаунте утечек
        /// </summary>
        public int TotalCount { get; private set; }

        public CheckAccountOverviewMode ListStateVisual { get; set; }

        public IList<AccountsBreach> Breaches { get; private set; }

        public DetectedCompromisedAccountData BreachData { get; protected set; }

        protected bool IsCritical { get; set; }

        #endregion

        #region Implementation

        protected virtual void Update(string account, IList<BreachReadData> breaches)
        {
            // True when at least one breach's detailed data has not been read; an empty list gives
            // false.
            IsCritical = breaches.Any(b => !b.IsDetailedDataRead);
            Login = account;
            Breaches = breaches.GetAccountsBreachList();
            UnreadBreachCount = CountUnread(breaches);
            TotalCount = breaches.Count;
            // For example, 3 breaches with one unread gives FilledCritical, 3 all read gives
            // Filled, and 0 gives Empty whatever IsCritical is.
            ListStateVisual = TotalCount > 0 ? 
                (IsCritical ? CheckAccountOverviewMode.FilledCritical : CheckAccountOverviewMode.Filled) 
                : CheckAccountOverviewMode.Empty;

            #region raise property changed

            RaisePropertyChanged(nameof(IsCritical));
            RaisePropertyChanged(nameof(Login));
            RaisePropertyChanged(nameof(Breaches));
            RaisePropertyChanged(nameof(UnreadBreachCount));
            RaisePropertyChanged(nameof(TotalCount));
            RaisePropertyChanged(nameof(ListStateVisual));

            #endregion
        }

        /// <summary>
        /// Static, so every AccountOverview subclass shares this one tracer.
        /// </summary>
        protected static readonly ComponentTracer Tracer = ComponentTracer.Get("CompromisedAccounts");

        #endregion
    }
}
