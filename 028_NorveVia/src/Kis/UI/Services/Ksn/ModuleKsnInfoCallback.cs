/*
 * Adapts the native module KSN info callback to two managed delegates. OnComplete stores the info
 * and result code, then invokes the completion delegate with this instance. OnError records only
 * the result code, traces it in hexadecimal and invokes the error delegate. Both return true to
 * the native caller, and QueryInterface always throws.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using AppModuleKsnInfo = NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ModuleKsnInfo;

namespace NorveVia.Kis.UI.Services.Ksn;

public  class ModuleKsnInfoCallback : IModuleKsnInfoCallback,
                                      IUnknownInterface
{
    public ModuleKsnInfoCallback(ulong moduleId, Action<ModuleKsnInfoCallback> onComplete, Action<ModuleKsnInfoCallback> onError)
    {
      onComplete.ArgumentIsNotNull();
      onError.ArgumentIsNotNull();

      _moduleId = moduleId;
      _onComplete = onComplete;
      _onError = onError;
    }

    public AppModuleKsnInfo Value { get; private set; }
    public int Result { get; private set; }

    public bool OnComplete(AppModuleKsnInfo moduleKsnInfo, int result)
    {
        // Value and Result are set before the delegate runs, so the delegate can read them from
        // the instance it receives.
        Value = moduleKsnInfo;
        Result = result;

        _onComplete(this);

        return true;
    }

    public bool OnError(int result)
    {
        Trace.TraceWarning($"Failed to get Ksn Info for module {_moduleId}, error {result:X}");

        Result = result;

        _onError(this);

        return true;
    }

    public T QueryInterface<T>()
    {
        throw new NotSupportedException();
    }

    private readonly ulong _moduleId;
    private readonly Action<ModuleKsnInfoCallback> _onComplete;
    private readonly Action<ModuleKsnInfoCallback> _onError;
    private static readonly ComponentTracer Trace = ComponentTracer.Get("Ksn");
}
