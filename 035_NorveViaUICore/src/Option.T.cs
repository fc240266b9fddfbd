namespace NorveVia.UI.Core;

/// <summary>
/// The class to be a better alternative to sentinel values (e.g. when function returns null).
/// </summary>
/// <typeparam name="T">The type of value.</typeparam>
public sealed class Option<T>
    where T : class
{
    /// <summary>
    /// A single shared instance stands for every empty Option of T; HasValue compares against it.
    /// </summary>
    public static Option<T> None = new Option<T>();

    public T Value
    {
        get
        {
            if (HasValue)
            {
                return _value;
            }
#pragma warning disable CA2208
            // Reading Value on None always throws, so check HasValue first.
            throw new NotSupportedException($"There is no value.");
#pragma warning restore CA2208
        }
    }

    /// <summary>
    /// HasValue is false only for the shared None instance.
    /// </summary>
    public bool HasValue => !ReferenceEquals(this, None);

    public override bool Equals(object? obj)
    {
        var option = obj as Option<T>;
        if (option == null)
            return false;
        if (!HasValue && !option.HasValue)
            return true;

        // Two empty options are equal; otherwise both must hold values that are equal.
        return HasValue && option.HasValue && Equals(Value, option.Value);
    }

    public override int GetHashCode()
    {
        // None hashes to 0 because LiftToNullable gives null for it.
        return this
            .LiftToNullable(o => o.GetHashCode())
            .GetValueOrDefault();
    }
    
    #region OperatorsHaveToSkipChecking
    public static bool operator ==(Option<T>? obj1, Option<T>? obj2)
    {
        // Reference and null checks come first, before Equals is called.
        if (ReferenceEquals(obj1, obj2))
        {
            return true;
        }

        if ((object?)obj1 == null)
        {
            return false;
        }

        if ((object?)obj2 == null)
        {
            return false;
        }

        return obj1.Equals(obj2);
    }

    public static bool operator !=(Option<T> obj1, Option<T> obj2)
    {
        return !(obj1 == obj2);
    }

    internal static Option<T> CreateSomeInternal(T t)
    {
        return new Option<T>(t);
    }

    /// <summary>
    /// The interop's optional (NorveVia.UI.Framework.Eka.Optional) holds the same value: the UCP session code
    /// passes one where the other is taken, so each converts to the other (None to None).
    /// </summary>
    public static implicit operator Option<T>(NorveVia.UI.Framework.Eka.Optional.Option<T> option)
    {
        return option is not null && option.HasValue ? new Option<T>(option.Value) : None;
    }

    public static implicit operator NorveVia.UI.Framework.Eka.Optional.Option<T>(Option<T> option)
    {
        return option is not null && option.HasValue
            ? NorveVia.UI.Framework.Eka.Optional.Option.Some(option.Value)
            : NorveVia.UI.Framework.Eka.Optional.Option.None<T>();
    }

    #region IsPrivate
    readonly T _value = null!;

    private Option()
    {
    }

    private Option(T t)
    {
        _value = t;
    }
    #endregion
    #endregion
}
