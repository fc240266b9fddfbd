/*
 * Runs a chain of validators over one string: the builder itself first, then each builder added
 * with Or, in order, stopping at the first that reports success. When none succeeds, the last
 * builder's result is returned. Each step and the final result are traced.
 */
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.UI.Core.Validation;

public abstract class BaseValidatorBuilder<TResult> : IValidatorBuilder<TResult>
{
    public BaseValidatorBuilder()
    {
        Tracer = ComponentTracer.Get(GetType().Name);
    }

    public IValidatorBuilder<TResult> Or(IValidatorBuilder<TResult> otherBuilder)
    {
        // Only BaseValidatorBuilder instances are accepted, because Validate calls their
        // InternalValidate directly; a chained builder's own Or list is therefore never followed.
        _otherBuilders.Add(Guard.EnsureArgumentIsInstanceOfType<BaseValidatorBuilder<TResult>>(otherBuilder));
        return this;
    }

    public TResult Validate(string data)
    {
        if (!IsContainSecrets) Tracer.TraceInformation($"Validate string: {data}");

        var chainedBuilders = new List<BaseValidatorBuilder<TResult>>([this]);
        chainedBuilders.AddRange(_otherBuilders);

        var result = default(TResult)!;

        foreach (var builder in chainedBuilders)
        {
            result = builder.InternalValidate(data, out var isResultIsOk);
            Tracer.TraceInformation($"Validator [{builder.GetType().Name}] result: {result}. It is a {(isResultIsOk ? "success" : "fail")}");
            if (isResultIsOk) break;
        }

        Tracer.TraceInformation($"Validation result: {result}");
        return result;
    }

    protected abstract TResult InternalValidate(string data, out bool isSuccessResult);

    /// <summary>
    /// Return true to keep the input string out of the trace.
    /// </summary>
    protected virtual bool IsContainSecrets => false;
    protected ComponentTracer Tracer { get; }
    private readonly List<BaseValidatorBuilder<TResult>> _otherBuilders = [];
}
