/*
 * Wraps a service that is created once on first use, behind an availability check that is asked
 * again on every access. ServiceInstance throws while the check reports false, and ToOption gives
 * None instead.
 */
namespace NorveVia.UI.Core;

using NorveVia.UI.Framework.Guards;

public sealed class OptionalService<TService>
    where TService : class
{
    private readonly Lazy<TService> _service;
    private readonly Func<bool> _checkAvailability;

    public OptionalService(Func<bool> checkAvailability, Func<TService> createInstance)
    {
        Guard.ArgumentIsNotNull(checkAvailability);
        Guard.ArgumentIsNotNull(createInstance);

        _checkAvailability = checkAvailability;
        // Lazy runs createInstance at most once; a later false from the check hides the instance
        // without dropping it.
        _service = new Lazy<TService>(createInstance);
    }

    public bool IsAvailable => _checkAvailability();

    public TService ServiceInstance
    {
        get
        {
            if (!IsAvailable)
            {
                throw new NotSupportedException($"Can't create service {typeof(TService)} due restrictions (check safe mode or feature availability)");
            }

            return _service.Value;
        }
    }

    public Option<TService> ToOption() => ToOption<TService>();

    public Option<T> ToOption<T>()
        where T : class
    {
        if (IsAvailable)
        {
            // A service that is not a T gives None.
            return (ServiceInstance as T).Optional();
        }

        return Option<T>.None;
    }
}
