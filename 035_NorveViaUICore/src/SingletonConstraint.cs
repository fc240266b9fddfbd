using System.Threading;

namespace NorveVia.UI.Core;

/// <summary>
/// Held in a field of a class of which the process may make only one instance: the second
/// constraint made for the same <typeparamref name="T"/> throws, so a second instance fails at
/// construction.
/// </summary>
public sealed class SingletonConstraint<T>
{
    private static int _instanceCount;

    public SingletonConstraint()
    {
        if (Interlocked.Increment(ref _instanceCount) > 1)
        {
            throw new InvalidOperationException($"Only one instance of {typeof(T).FullName} may be created.");
        }
    }
}
