/*
 * Declares the writer that the factory creates; it stores agreement ids together with the allowKSN
 * flag, or clears the storage, each call returning a bool.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement;

[Interface(Id = 638568869u)]
public interface IKsnApprovalStorageWriter : IUnknownInterface, IDisposable
{
    bool WriteApprovalStatus(IList<string> ksnAgreementIds, bool allowKSN);

    bool ClearStorage();
}
