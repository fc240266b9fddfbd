/*
 * Declares a disposable interop interface that reports progress statistics for a task named by a
 * string, returning a ResultCode and handing the ProgressInfo out through an out parameter.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Product.Update;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Facade;

[Interface(Id = 1560041852u)]
public interface IUpdateStatisticsAdapter : IUnknownInterface, IDisposable
{
    ResultCode GetStatistics(string taskName, out ProgressInfo statistics);
}
