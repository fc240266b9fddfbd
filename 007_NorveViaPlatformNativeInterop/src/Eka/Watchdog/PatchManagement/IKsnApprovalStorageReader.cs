/*
 * Declares the reader that the factory creates; it fills the approved id list and the allowKSN
 * flag through ref parameters and returns a bool.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement;

[Interface(Id = 2106628123u)]
public interface IKsnApprovalStorageReader : IUnknownInterface, IDisposable
{
    bool GetApprovalStatus(ref IList<string> approvedIds, ref bool allowKSN);
}
