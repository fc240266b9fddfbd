/*
 * Declares a disposable factory that creates the writer and the reader for Ksn approval storage as
 * two separate objects.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement;

[Interface(Id = 1586300035u)]
public interface IKsnApprovalStorageFactory : IUnknownInterface, IDisposable
{
    IKsnApprovalStorageWriter CreateKsnApprovalStorageWriter();

    IKsnApprovalStorageReader CreateKsnApprovalStorageReader();
}
