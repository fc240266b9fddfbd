/*
 * Looks up account data: the user name for an id, the list of account ids, and a ResultCode from
 * checking a user name and password.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x3f27544e)]
    public interface IUserAccountInfoProvider : IUnknownInterface, IDisposable
    {
        string GetUserNameById(string userId);
        IList<string> GetAccountsIdList();
        ResultCode CheckUserAccount(string userName, string password);
    }
}
