/*
 * Runs every actor's message handling on one shared background thread. Post puts an
 * actor-and-message pair into a static blocking queue, and RouteMessages, started by the static
 * constructor, takes the pairs out in order and calls each actor's OnMessage. Because all actors
 * share that thread, their handlers run one at a time and never concurrently. Stop closes the
 * queue; the loop then handles what is still queued and ends.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Extensions.Exceptions;

namespace NorveVia.Kis.UI.Actors
{
  /// <summary>
  /// B базовый класс для акторов, использующих общий поток
  /// </summary>
  public abstract class Actor
    : IActor
  {
    /// <summary>
    /// Поток акторов
    /// </summary>
    public static readonly int ThreadId;

    /// <summary> 
    /// Трассировщик
    /// </summary>
    public static readonly ComponentTracer Trace = ComponentTracer.Get("Actors");

    /// <summary>
    /// Static field initializers, including Queue, run before this body, so the queue exists when
    /// the thread starts. ThreadId is captured before Start, so it is already set when the thread
    /// begins running.
    /// </summary>
    static Actor()
    {
      var thread = new Thread(RouteMessages)
        {
          IsBackground = true,
          Name = "Actor",
        };
      ThreadId = thread.ManagedThreadId;
      thread.Start();
    }

    public static void Post(IActor actor, Message message)
    {
      // After Stop the message is not queued; it is only traced.
      if (!Queue.IsAddingCompleted)
       Queue.Add(new KeyValuePair<IActor, Message>(actor, message));
      else
        Trace.TraceInformation($"Post IsAddingCompleted: {message}");
    }

    public static void OnActorThread(Action action)
    {
      ApplyActor.Instance.Post(action);
    }

    public static void AssertIsActorThread()
    {
      Guard.Assert(Thread.CurrentThread.ManagedThreadId==ThreadId, "Method should be executed in Actor thread");
    }

    /// <summary>
    /// Остановка всех акторов
    /// </summary>
    public static void Stop()
    {
      Queue.CompleteAdding();
    }

    public void Post(Message message)
    {
      Post(this, message);
    }

    #region IActor
    void IActor.OnMessage(Message message)
    {
      OnMessage(message);
    }
    #endregion

    protected abstract void OnMessage(Message message);

    private static void RouteMessages()
    {
      try
      {
        // Blocks while the queue is empty, and ends after Stop once the remaining items have been
        // consumed.
        foreach (KeyValuePair<IActor, Message>msg in Queue.GetConsumingEnumerable()) 
        {
          // A handler's exception is traced and suppressed, so the next message is still
          // delivered.
          try
          {
            msg.Key.OnMessage(msg.Value);
          }
          catch (Exception ex)
          {
            ex.TraceExceptionSuppressed("Actor");
          }
        }

        Trace.TraceInformation("RouteMessages finish");
      }
      catch (Exception ex)
      {
        // An exception outside a handler ends the loop, so no later message is handled on this
        // thread.
        ex.TraceExceptionSuppressed("Actor");
      }
    }

    private static readonly BlockingCollection<KeyValuePair<IActor, Message>> Queue = new BlockingCollection<KeyValuePair<IActor, Message>>();
  }
}
