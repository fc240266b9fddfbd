// The account-check interfaces that the proxies, the event sink and the native callbacks of
// Module1.LicenseAndProductEventCallbacks.cs name and no file declares. Members are the ones those callbacks and the
// account-check views call; the ids are the ones the proxy factory (evvivo.platform.nativeinterop.cs)
// switches on.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
    public interface IUserAccountsCheckListener : UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        bool OnAccountsCheckFinished(int requestResult, IList<AccountsBreach> foundBreaches);
    }

    public interface IRefreshAccountBreachesListener : UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        bool OnAccountsCheckFinished(int requestResult, DetectedCompromisedAccountData foundNewBreaches);
    }

    public interface IDetectedCompromisedAccountsStorageEvents : UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
    {
        bool OnStorageChanged(IList<DetectedCompromisedAccountData> newData, long addedBreachesCount);
    }

    [Interface(Id = 2533208254u)]
    public interface IUserAccountsCompromiseChecker2 : UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
    {
        ResultCode CheckAccountForLeaks(Login login, IRefreshAccountBreachesListener listener, [Out] out ICancellable cancellable);

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsReliablyIdentifyingAccountName(Login login);
    }

    [Interface(Id = 1175307918u)]
    public interface IDetectedCompromisedAccountsStorage : UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
    {
    }

    [Interface(Id = 278076908u)]
    public interface IDetectedCompromisedAccountsStorage2 : UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
    {
        // The members the UI's account storage services (CompromisedAccountsStorageService) call.
        ResultCode GetCompromisedAccountsOverview([Out] out IList<DetectedCompromisedAccountData> accounts);

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsRegularCheckLimitExceeded();

        ResultCode SetRegularCheck(Login login, [Out, MarshalAs(UnmanagedType.U1)] out bool isLimitExceeded);

        ResultCode UnsetRegularCheck(Login login);

        ResultCode MarkAccountBreachDataRead(Login login, IList<AccountsBreach> displayedBreaches);

        ResultCode MarkAccountBreachDataIgnored(Login login, IList<AccountsBreach> displayedBreaches);
    }

    internal partial class UserAccountsCompromiseChecker2Proxy
    {
        ResultCode IUserAccountsCompromiseChecker2.CheckAccountForLeaks(Login login, IRefreshAccountBreachesListener listener, out ICancellable cancellable) => throw NativeObjectCall.Absent();

        bool IUserAccountsCompromiseChecker2.IsReliablyIdentifyingAccountName(Login login) => throw NativeObjectCall.Absent();
    }

    internal partial class DetectedCompromisedAccountsStorage2Proxy
    {
        ResultCode IDetectedCompromisedAccountsStorage2.GetCompromisedAccountsOverview(out IList<DetectedCompromisedAccountData> accounts) => throw NativeObjectCall.Absent();

        bool IDetectedCompromisedAccountsStorage2.IsRegularCheckLimitExceeded() => throw NativeObjectCall.Absent();

        ResultCode IDetectedCompromisedAccountsStorage2.SetRegularCheck(Login login, out bool isLimitExceeded) => throw NativeObjectCall.Absent();

        ResultCode IDetectedCompromisedAccountsStorage2.UnsetRegularCheck(Login login) => throw NativeObjectCall.Absent();

        ResultCode IDetectedCompromisedAccountsStorage2.MarkAccountBreachDataRead(Login login, IList<AccountsBreach> displayedBreaches) => throw NativeObjectCall.Absent();

        ResultCode IDetectedCompromisedAccountsStorage2.MarkAccountBreachDataIgnored(Login login, IList<AccountsBreach> displayedBreaches) => throw NativeObjectCall.Absent();
    }
}
