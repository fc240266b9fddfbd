using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.UI.Framework.Eka.NativeServices;

#nullable enable
namespace NorveVia.Kis.BL.Activation.Steps;

/// <summary>
/// The error handler a step reports when it ends with an error of its own rather than one from
/// the activation engine. GetResult gives the step's code. A wrapped handler (the success handler
/// of a simulation that was turned into an error) stays reachable through QueryInterface for the
/// interfaces this handler does not provide itself.
/// </summary>
internal sealed class ActivationStepErrorHandler : IActivationErrorHandler
{
    private readonly ResultCode _result;
    private readonly IUnknownInterface? _innerHandler;

    public ActivationStepErrorHandler(ResultCode result, IUnknownInterface? innerHandler = null)
    {
        _result = result;
        _innerHandler = innerHandler;
    }

    public int GetResult() => (int)_result;

    /// <summary>
    /// Nothing to close: the step's own error holds no native state.
    /// </summary>
    public ResultCode Finish() => ResultCode.sOk;

    public T QueryInterface<T>()
    {
        if (this is T self)
            return self;
        if (_innerHandler != null)
            return _innerHandler.QueryInterface<T>();
        // As for every managed handler, an interface that is not provided fails the cast.
        return (T)(object)this;
    }

    /// <summary>
    /// Holds nothing native; the wrapped handler stays owned by whoever created it.
    /// </summary>
    public void Dispose()
    {
    }

    public override string ToString() => $"{nameof(ActivationStepErrorHandler)}: {_result}";
}
