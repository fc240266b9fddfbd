/*
 * Read-only pair of the UCP account license operations and the list of licenses requested through
 * them.
 */
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class UcpLicensesData
{
    public UcpLicensesData(Option<IUcpAccountLicensesOperations> requester, IList<RequestedLicenseInfo> licenses)
    {
        // Requester is an Option and is only checked for null, so an empty Option passes. The
        // licenses list is stored by reference and not copied.
        Guard.ArgumentIsNotNull(requester);
        Guard.ArgumentIsNotNull(licenses);

        Requester = requester;
        Licenses = licenses;
    }

    public Option<IUcpAccountLicensesOperations> Requester { get; }

    public IList<RequestedLicenseInfo> Licenses { get; }
}
