using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.CompromisedAccounts.Service
{
    /// <summary>
    /// Common part of the e-mail, phone-number and bank-card storages: every call goes to the
    /// native storage of detected compromised accounts, the account named by its login value and
    /// its UserLoginType.
    /// </summary>
    public abstract class CompromisedAccountsStorageService : ICompromisedAccountsStorageService
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("CompromisedAccounts");

        private readonly IDetectedCompromisedAccountsStorage2 _nativeService;

        protected CompromisedAccountsStorageService(IDetectedCompromisedAccountsStorage2 nativeService)
        {
            _nativeService = Guard.EnsureArgumentIsNotNull(nativeService);
        }

        public virtual bool IsRegularCheckLimitExceeded => _nativeService.IsRegularCheckLimitExceeded();

        public virtual void SetRegularCheck(string loginProperty, UserLoginType userLoginType, out bool isLimitExceeded)
        {
            var result = _nativeService.SetRegularCheck(CreateLogin(loginProperty, userLoginType), out isLimitExceeded);
            TraceFailure(result, nameof(SetRegularCheck), loginProperty, userLoginType);
        }

        public virtual void UnsetRegularCheck(string loginProperty, UserLoginType userLoginType)
        {
            var result = _nativeService.UnsetRegularCheck(CreateLogin(loginProperty, userLoginType));
            TraceFailure(result, nameof(UnsetRegularCheck), loginProperty, userLoginType);
        }

        public virtual bool MarkAccountBreachDataRead(string loginProperty, UserLoginType userLoginType, IList<AccountsBreach> displayedBreaches)
        {
            var result = _nativeService.MarkAccountBreachDataRead(CreateLogin(loginProperty, userLoginType), displayedBreaches);
            return TraceFailure(result, nameof(MarkAccountBreachDataRead), loginProperty, userLoginType);
        }

        public virtual bool MarkAccountBreachDataIgnored(string loginProperty, UserLoginType userLoginType, IList<AccountsBreach> displayedBreaches)
        {
            var result = _nativeService.MarkAccountBreachDataIgnored(CreateLogin(loginProperty, userLoginType), displayedBreaches);
            return TraceFailure(result, nameof(MarkAccountBreachDataIgnored), loginProperty, userLoginType);
        }

        /// <summary>
        /// All the stored accounts of every login type; empty when the native storage fails.
        /// </summary>
        protected IList<DetectedCompromisedAccountData> GetCompromisedAccountsOverview()
        {
            var result = _nativeService.GetCompromisedAccountsOverview(out var accounts);
            if (result != ResultCode.sOk || accounts == null)
            {
                Tracer.TraceWarning($"IDetectedCompromisedAccountsStorage2.GetCompromisedAccountsOverview returned {result}");
                return new List<DetectedCompromisedAccountData>();
            }

            return accounts;
        }

        private static Login CreateLogin(string loginProperty, UserLoginType userLoginType) =>
            new Login
            {
                LoginType = userLoginType,
                LoginProperty = loginProperty
            };

        private static bool TraceFailure(ResultCode result, string operation, string loginProperty, UserLoginType userLoginType)
        {
            if (result == ResultCode.sOk)
            {
                return true;
            }

            Tracer.TraceWarning($"IDetectedCompromisedAccountsStorage2.{operation} for {loginProperty.ToSensitiveTracesRepresentation()} ({userLoginType}) returned {result}");
            return false;
        }
    }
}
