/*
 * Gets and puts report records for toast data, keyed by Guid.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.UI.Platform.Services.Toasts
{

public interface IReportsBasedToastsDataLruCache
{
    ReportRecord Get(Guid key);
    void Put(Guid key, ReportRecord val);
}

} // NorveVia.UI.Platform.Services.Toasts
