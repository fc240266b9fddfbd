/*
 * Callback for a child account listing. The result method receives the list of child account
 * profiles. The error method receives an int code plus GetAllChildAccountsRequestError details.
 * Both return bools marshaled as one byte.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade {
    [Interface(Id = 0x76C2E1A4)]
    public interface IGetAllChildAccountsCallback : IUnknownInterface, IDisposable {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnGetAllChildAccountsResult(IList<ChildAccountProfile> profiles);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnGetAllChildAccountsError(int error, GetAllChildAccountsRequestError info);
    }
}
