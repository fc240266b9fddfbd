/*
 * Declares a disposable interface that tests rules against an Input and writes the Output through
 * a ref parameter, returning a ResultCode.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.WebControlTask;

[Interface(Id = 3974734126u)]
public interface ITestAccessProxy : IUnknownInterface, IDisposable
{
    ResultCode TestRules(Input input, ref Output result);
}
