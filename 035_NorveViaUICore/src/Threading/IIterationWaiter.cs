using System.Threading;

namespace NorveVia.UI.Core.Threading;

/// <summary>
///     This interface is intended for creating objects suitable for waiting for certain events in a loop.
/// </summary>
/// <remarks>
///     The idea is to prevent WaitHandle objects from being collected by the GC process too early.
///     This creates a situation in which a certain event may not occur.
///     To do this, WaitHandle objects are declared as properties, then they can be guaranteed to be
///     saved to the end of the loop iteration. And for this there are no requirements for the
///     implementation of the implementer class.
/// </remarks>
public interface IIterationWaiter
{
    /// <summary>
    ///     This method is designed to be similar to non-blocking WaitAll.
    ///     Returns a synchronization object, the state of which changes if the
    ///     number of events specified in the parameters is received
    /// </summary>
    /// <param name="iterationCount">number of events to wait</param>
    /// <remarks>
    ///     This method becomes recursive when waiting is completed.
    ///     That is, she is responsible for starting waiting again.
    /// </remarks>
    /// <returns>a synchronization object, the state of which changes if the specified number of events is received</returns>
    WaitHandle GetNextEvent(int iterationCount = 1);

    /// <summary>
    ///     Time quantum. For example, the time ignore the previous event and wait for the next one.
    /// </summary>
    TimeSpan IterationInterval { get; }
}
