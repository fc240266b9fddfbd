/*
 * Holds actors through weak references, so a reference does not keep an actor alive. ActorRef
 * wraps one WeakReference and posts only while its target is still reachable. ActorRefs keeps a
 * lock-guarded list of such references under a name used in traces, posts a message to each of
 * them and prunes the references whose actors have been collected.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Actors
{
  /// <summary>
  /// Ссылка на актера
  /// </summary>
  public struct ActorRef
  {
    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="actor">Used actor</param>
    public ActorRef(IActor actor)
    {
      _actor = new WeakReference<IActor>(actor);
    }

    /// <summary>
    /// Проверяет что актор ещё работает
    /// </summary>
    public bool IsAlive
    {
      get
      {
        IActor actorAlivenessChecker;
        return _actor.TryGetTarget(out actorAlivenessChecker);
      }
    }

    /// <summary>
    /// Актер на который указывает ссылка
    /// </summary>
    public IActor Target
    {
      get
      {
        IActor result;
        // Returns null once the actor has been collected.
        return _actor.TryGetTarget(out result)? result: null;
      }
    }

    /// <summary>
    /// Отправить сообщение конкретному актору
    /// </summary>
    /// <param name="message">Отправляемое сообщение</param>
    public bool Post(Message message)
    {
      IActor actor;
      // The target is resolved once into a local strong reference, so it cannot be collected
      // between the check and the post.
      var result=_actor.TryGetTarget(out actor);
      if (result)
        actor.Post(message);
      else
        Actor.Trace.TraceInformation("A actor died!");

      return result;
    }

    /// <summary> Incapsulates actor</summary>
    private readonly WeakReference<IActor> _actor;
  }

  public sealed class ActorRefs
  {
    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="name">Name to be shown in traces</param>
    public ActorRefs(string name)
    {
      Guard.ArgumentIsNotNull(name);
      _name = name;
    }

    public void Add(IActor actor)
    {
      Guard.ArgumentIsNotNull(actor);
      lock(_refs)
      {
        _refs.Add(new ActorRef(actor));
      }
    }
    
    public void Add(ActorRef actorRef)
    {
      // Only a reference whose actor is still alive may be added.
      Guard.Assert(actorRef.IsAlive);
      lock(_refs)
      {
        _refs.Add(actorRef);
      }
    }

    public bool Remove(IActor actor)
    {
      lock (_refs)
      {
        // Scans from the end and removes only the first match, so a duplicate added earlier stays
        // in the list.
        for (var i = _refs.Count - 1; i >= 0; --i)
          if (_refs[i].Target == actor)
          {
            _refs.RemoveAt(i);
            return true;
          }
      }
      return false;
    }

    /// <summary>
    /// Отправить сообщение всем подключившимся акторам
    /// </summary>
    /// <param name="message">Отправляемое сообщение</param>
    public void Post(Message message) 
    {
      // The list is copied under the lock and posted to outside it, so an Add or Remove made
      // during the loop affects only the next Post.
      ActorRef [] refs;
      lock(_refs)
      {
        refs = _refs.ToArray();
      }

      bool hasDead = false;
      bool hasLives = true;
      foreach (var actorRef in refs)
        if (actorRef.Post(message))
          hasLives = false;
        else
          hasDead = true;

      if (hasDead)
        lock (_refs)
        {
          // Liveness is rechecked on the live list rather than on the snapshot, so references
          // added after the copy are kept while their actors are alive.
          int i=_refs.RemoveAll(x => !x.IsAlive);
          TraceInfo($"{i} actor[s] died.");
        }

      if (hasLives)
      {
        lock(_refs)
        {
          _refs.Clear();
        }
        TraceInfo("No live clients!");
      }

    }


    /// <summary>
    /// Calls to this method are compiled only when the TRACE symbol is defined.
    /// </summary>
    [System.Diagnostics.Conditional(@"TRACE")]
    private void TraceInfo(string message)
    {
      Actor.Trace.TraceInformation($"{nameof(ActorRefs)} {_name}: {message} {GetHashCode()}");
    }


    private readonly string _name;
    private readonly List<ActorRef> _refs = new List<ActorRef>();
  }
}
