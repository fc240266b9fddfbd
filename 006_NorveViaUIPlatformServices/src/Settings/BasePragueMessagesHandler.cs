/*
 * Routes native messages raised by an IMessageDispatcher to callbacks that derived classes
 * register against a MessageFilter. Each incoming message is expanded into a set of exact filter
 * keys. Messages flagged ShouldDecide are offered synchronously, in order, to deciders until one
 * sets ErrorCode to something other than prague_error_stop_process. All other messages go to
 * listeners, which are wrapped by WeakEventHandler and can be removed again through a backlink
 * table. All three registration tables share one lock; dispatch copies the matching callbacks
 * under that lock and invokes them after releasing it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services;

namespace NorveVia.UI.Platform.Services.Settings
{
    /// <summary>
    /// Base for handlers that subscribe to a dispatcher on construction and expose protected
    /// registration methods for listeners and deciders.
    /// </summary>
    public abstract class BasePragueMessagesHandler
    {
        /// <summary>
        /// Guards _listeners, _backlinks and _deciders; MultiMap itself does no locking.
        /// </summary>
        private readonly object _syncObject = new object();
        /// <summary>
        /// Callbacks for messages that do not need a decision, keyed by exact filter.
        /// </summary>
        private readonly MultiMap<MessageFilter, Action<PragueMessageArgs>> _listeners = new();
        /// <summary>
        /// Maps the weak handler object to the invoker stored in _listeners, so RemoveWeakHandler
        /// can find the exact delegate to remove.
        /// </summary>
        private readonly Dictionary<object, Action<PragueMessageArgs>> _backlinks = new();
        /// <summary>
        /// Callbacks that may set ErrorCode on messages that need a decision.
        /// </summary>
        private readonly MultiMap<MessageFilter, Action<PragueMessageArgs>> _deciders = new();
        private readonly IMessageDispatcher _dispatcher;
        private readonly ComponentTracer Trace;

        protected BasePragueMessagesHandler(IMessageDispatcher dispatcher)
        {
            Guard.ArgumentIsNotNull(dispatcher);

            Trace = ComponentTracer.Get("Settings", this);

            _dispatcher = dispatcher;
            // Subscribes in the constructor, so messages can arrive before a derived constructor
            // has registered anything.
            _dispatcher.MessageReceived += ProcessPragueMessage;
        }

        /// <summary>
        /// Entry point for every dispatched message; chooses the decider path or the listener path
        /// from args.ShouldDecide.
        /// </summary>
        protected void ProcessPragueMessage(object? sender, PragueMessageArgs args)
        {
            var filters = GetFiltersByMessage(args);

            if (args.ShouldDecide)
            {
                // Subscribers should not be invoked after the message was already decided
                if (args.ErrorCode == PragueErrorCode.prague_error_handled)
                {
                    Trace.TraceInformation(
                        $"Skip processing prague message - already decided " +
                        $"MessageClass='{args.MessageClass}' " +
                        $"MessageIdentifier='{args.MessageIdentifier}' " +
                        $"ProfileName={GetProfileName(args)}");

                    return;
                }

                Action<PragueMessageArgs>[] deciders;
                lock (_syncObject)
                {
                    // ToArray copies under the lock because GetValues returns a live view. Order
                    // follows the filter order from GetFiltersByMessage, then registration order;
                    // a decider registered under two matching filters runs twice.
                    deciders = filters.SelectMany(_deciders.GetValues).ToArray();
                }

                // stop_process acts as the "not yet decided" marker: a decider that leaves it
                // unchanged lets the next one run, e.g. an Action<TMessage> decider whose payload
                // type does not match.
                args.ErrorCode = PragueErrorCode.prague_error_stop_process;
                foreach (var handler in deciders)
                {
                    handler(args);
                    Trace.TraceInformation(
                        $"decided for {args.MessageIdentifier} " +
                        $"with code {args.ErrorCode} " +
                        $"MessageClass='{args.MessageClass}' " +
                        $"ProfileName={GetProfileName(args)}");

                    // Another decider already decided, so there is no need to continue
                    if (args.ErrorCode != PragueErrorCode.prague_error_stop_process)
                    {
                        return;
                    }
                }

                // Reached only when every decider, if any, left ErrorCode at stop_process, so the
                // message leaves with that code.
                if (deciders.Length == 0)
                {
                    Trace.TraceWarning(
                        $"No handlers found for MessageClass='{args.MessageClass}' " +
                        $"MessageIdentifier='{args.MessageIdentifier}' " +
                        $"ProfileName={GetProfileName(args)}");
                }
                else
                {
                    Trace.TraceInformation(
                        $"Message handled but no deciders found for MessageClass='{args.MessageClass}' " +
                        $"MessageIdentifier='{args.MessageIdentifier}' " +
                        $"ProfileName={GetProfileName(args)}");
                }
            }
            else
            {
                Action<PragueMessageArgs>[] handlers;
                lock (_syncObject)
                {
                    // Same snapshot-under-lock pattern as for deciders, so handlers can register
                    // or unregister while being invoked.
                    handlers = filters.SelectMany(_listeners.GetValues).ToArray();
                }

                if (handlers.None())
                {
                    Trace.TraceWarning(
                        $"No listeners found for MessageClass='{args.MessageClass}' " +
                        $"MessageIdentifier='{args.MessageIdentifier}' " +
                        $"ProfileName={GetProfileName(args)}");
                }
                else
                {
                    Trace.TraceInformation(
                        $"{handlers.Length} listeners found for MessageClass='{args.MessageClass}' " +
                        $"MessageIdentifier='{args.MessageIdentifier}' " +
                        $"ProfileName={GetProfileName(args)}" +
                        $". Start processing Prague message.");
                    // Invokers from AddMessageHandler and AddTypedMessageHandler hand the call to
                    // Executers.InUiAsync, so the finish trace can be written before the UI work
                    // runs.
                    foreach (var handler in handlers)
                    {
                        handler(args);
                    }

                    Trace.TraceInformation($"Finish processing Prague message.");
                }
            }
        }

        private static MessageFilter[] GetFiltersByMessage(PragueMessageArgs message)
        {
            var basicFilters = new[]
            {
                new MessageFilter(message.MessageClass, message.MessageIdentifier),
                new MessageFilter(message.MessageClass),
                new MessageFilter(null, message.MessageIdentifier),
            };

            // The cast yields null for non-generic args, which then get no profile-specific
            // filters.
            if (TryGetProfileName(message as PragueMessageArgs<IUnknownStruct>, out var profileName, out var _))
            {
                basicFilters = basicFilters
                    .Concat(basicFilters.Select(filter => filter.AddProfileName(profileName)))
                    .ToArray();
            }

            return basicFilters;
        }

        /// <summary>
        /// Used only for trace text, formatted as 'raw name' (parsed name); null when no profile
        /// could be parsed.
        /// </summary>
        private static string? GetProfileName(PragueMessageArgs message)
        {
            if (TryGetProfileName(message as PragueMessageArgs<IUnknownStruct>, out var profileName, out var name))
            {
                return $"'{name}' ({profileName})";
            }

            return null;
        }

        /// <summary>
        /// Succeeds only for generic profile messages whose payload is a ProfileBase whose name
        /// parses; name is filled even when parsing fails.
        /// </summary>
        private static bool TryGetProfileName(
            PragueMessageArgs<IUnknownStruct>? args,
            out ProfileName profileName,
            out string? name)
        {
            profileName = default;
            name = null;

            if (args is null || !args.IsProfileMessage)
                return false;

            if (args.Message is not NorveVia.Platform.NativeInterop.Structs.ProfileBase profileBase)
                return false;

            name = profileBase.name;
            return ProfileNameConverter.TryParseNativeName(profileBase.name, out profileName);
        }

        /// <summary>
        /// Registers an untyped listener; the invoker posts the call to the UI thread, and
        /// weakHandler becomes the backlink key used for removal.
        /// </summary>
        protected void AddMessageHandler(
            MessageFilter filter,
            EventHandler<PragueMessageArgs> handler)
        {
            // The removal callback runs RemoveWeakHandler with the filter given here, so removal
            // only clears entries registered under this same filter.
            var weakHandler = WeakEventHandler.Wrap(handler, eh => RemoveWeakHandler(filter, eh));
            Action<PragueMessageArgs> link = args =>
                Executers.InUiAsync(() => weakHandler(this, args));
            AddListener(filter, link, weakHandler);
        }

        /// <summary>
        /// Registers a listener that receives PragueMessageArgs&lt;TMessage&gt;; messages whose
        /// payload is not a TMessage are dropped before anything is posted.
        /// </summary>
        protected void AddTypedMessageHandler<TMessage>(
            MessageFilter filter,
            EventHandler<PragueMessageArgs<TMessage>> handler) where TMessage : class, IUnknownStruct
        {
            var weakHandler = WeakEventHandler.Wrap(handler, eh => RemoveWeakHandler(filter, eh));
            AddListener(filter, args => InvokeTyped<TMessage>(args, weakHandler), weakHandler);
        }

        /// <summary>
        /// The decider marks the message handled only when the payload is a TMessage; otherwise
        /// ErrorCode stays unchanged and the next decider gets its turn.
        /// </summary>
        protected void SetDecider<TMessage>(MessageFilter filter, Action<TMessage> handler)
            where TMessage : class, IUnknownStruct
        {
            lock (_syncObject)
            {
                _deciders.Add(filter, m => InvokeTypedHandler(m, handler));
            }
        }

        /// <summary>
        /// The Decider's RequestResult is mapped by ConverResultToErrorCode; NoDeciders maps back
        /// to stop_process, so the loop continues, while every other mapped result ends it.
        /// </summary>
        protected void SetDecider<TMessage>(
            MessageFilter filter,
            Decider<TMessage> handler)
            where TMessage : class, IUnknownStruct
        {
            lock (_syncObject)
            {
                _deciders.Add(filter, args => InvokeTypedDecider(args, handler));
            }
        }

        /// <summary>
        /// Runs regardless of payload and always marks the message handled, so any decider after it
        /// for this message is not called.
        /// </summary>
        protected void SetDecider(MessageFilter filter, Action handler)
        {
            lock (_syncObject)
            {
                _deciders.Add(filter,
                    (PragueMessageArgs message) =>
                    {
                        handler();
                        message.ErrorCode = PragueErrorCode.prague_error_handled;
                    });
            }
        }

        /// <summary>
        /// Creates new args with shouldDecide false, so ErrorCode changes made by the handler do
        /// not reach the dispatcher's args.
        /// </summary>
        private void InvokeTyped<TMessage>(PragueMessageArgs message, Delegate handler)
            where TMessage : class, IUnknownStruct
        {
            if (!TryGetPayload<TMessage>(message, out var payload))
                return;

            var specificArgs = new PragueMessageArgs<TMessage>(
                message.MessageClass,
                message.MessageIdentifier,
                shouldDecide: false,
                payload);

            // The cast throws InvalidCastException if the delegate is not exactly an
            // EventHandler<PragueMessageArgs<TMessage>>.
            var typedHandler = (EventHandler<PragueMessageArgs<TMessage>>)handler;
            Executers.InUiAsync(() => typedHandler(this, specificArgs));
        }

        private void InvokeTypedHandler<TMessage>(PragueMessageArgs message, Action<TMessage> handler)
            where TMessage : class, IUnknownStruct
        {
            if (TryGetPayload<TMessage>(message, out var payload))
            {
                handler(payload);
                message.ErrorCode = PragueErrorCode.prague_error_handled;
            }
        }

        private void InvokeTypedDecider<TMessage>(PragueMessageArgs message, Decider<TMessage> handler)
            where TMessage : class, IUnknownStruct
        {
            if (TryGetPayload<TMessage>(message, out var payload))
            {
                // handler runs synchronously on the dispatching thread, unlike listeners.
                message.ErrorCode = ConverResultToErrorCode(handler(payload));
            }
            else
            {
                // Also logged when the payload is null or of another type; ErrorCode stays
                // unchanged, so the next decider runs.
                Trace.TraceWarning($"Decider is missing for: Msg={message.MessageClass}, MsgId={message.MessageIdentifier}");
            }
        }

        /// <summary>
        /// An unknown RequestResult throws UnexpectedValueException, which escapes the decider loop
        /// to the dispatcher.
        /// </summary>
        private static PragueErrorCode ConverResultToErrorCode(RequestResult result)
        {
            return result switch
            {
                RequestResult.Cancelled => PragueErrorCode.OperationCancelled,
                RequestResult.Decided => PragueErrorCode.prague_error_handled,
                RequestResult.Abandoned => PragueErrorCode.Abandoned,
                RequestResult.Timeout => PragueErrorCode.Timeout,
                RequestResult.NoDeciders => PragueErrorCode.prague_error_stop_process,
                RequestResult.Postponed => PragueErrorCode.prague_error_skip_next_handlers,
                _ => throw new UnexpectedValueException(result),
            };
        }

        /// <summary>
        /// Only PragueMessageArgs&lt;IUnknownStruct&gt; carries a payload. Non-generic args or a
        /// null payload return false quietly; a payload of another type returns false and logs a
        /// warning.
        /// </summary>
        private bool TryGetPayload<TMessage>(
            PragueMessageArgs message,
            [MaybeNullWhen(returnValue: false)] out TMessage payload)
            where TMessage : class, IUnknownStruct
        {
            if (message is not PragueMessageArgs<IUnknownStruct> args)
            {
                payload = default;
                return false;
            }

            payload = args.Message as TMessage;
            if (!(args.Message is null) && payload is null)
            {
                Trace.TraceWarning($"Unexpected struct: {args.Message.GetType()}");
            }

            return payload != null;
        }

        /// <summary>
        /// weakObject may be null, in which case the invoker cannot be found later through
        /// _backlinks. Dictionary.Add throws if the same weakObject is added twice.
        /// </summary>
        private void AddListener(
            MessageFilter filter,
            Action<PragueMessageArgs> invoker,
            object? weakObject)
        {
            lock (_syncObject)
            {
                _listeners.Add(filter, invoker);
                if (weakObject != null)
                    _backlinks.Add(weakObject, invoker);
            }
        }

        /// <summary>
        /// Called from the weak wrapper's removal callback; removes both the listener entry and its
        /// backlink together under the lock.
        /// </summary>
        private void RemoveWeakHandler(
            MessageFilter filter,
            object handler)
        {
            lock (_syncObject)
            {
                if (!_backlinks.TryGetValue(handler, out var wrapper))
                {
                    Trace.TraceInformation($"message handler for {filter} in back links");
                    return;
                }

                // List.Remove deletes the first equal delegate; the now possibly empty list stays
                // in the map.
                _listeners.Remove(filter, wrapper);
                _backlinks.Remove(handler);
                Trace.TraceInformation($"message handler for {filter} removed");
            }
        }

        /// <summary>
        /// Lists deciders that have a message identifier, each with the payload type found by
        /// reflection; class-only filters are skipped.
        /// </summary>
        internal IReadOnlyCollection<DeciderInformation> GetDecidersInfo()
        {
            var decidersInfo = new List<DeciderInformation>();
            var filterHandlerPairs = _deciders.GetPairs();
            foreach (var (filter, del) in filterHandlerPairs)
            {
                if (filter.MessageIdentifier is null)
                    continue;

                var genericParameterType = TryExtractGenericHandlerMessageType(del);
                decidersInfo.Add(new DeciderInformation(filter.MessageIdentifier.Value, genericParameterType));
            }

            return decidersInfo;
        }

        /// <summary>
        /// del.Target is the object that holds the lambda's captured variables. For the typed
        /// SetDecider overloads this includes the handler field of type Action&lt;TMessage&gt; or
        /// Decider&lt;TMessage&gt;, whose TMessage is returned. The untyped Action overload
        /// captures a non-generic Action, so it yields null.
        /// </summary>
        private static Type? TryExtractGenericHandlerMessageType(Action<PragueMessageArgs> del)
        {
            var delegateItself = del.Target;
            if (delegateItself is null)
            {
                return null;
            }

            var delegateType = delegateItself.GetType();
            foreach (var fieldInfo in delegateType.GetFields(System.Reflection.BindingFlags.Instance
                                                           | System.Reflection.BindingFlags.Public
                                                           | System.Reflection.BindingFlags.NonPublic))
            {
                var fieldType = fieldInfo.FieldType;
                if (fieldType.IsGenericType
                 && (fieldType.GetGenericTypeDefinition() == typeof(Action<>)
                  || fieldType.GetGenericTypeDefinition() == typeof(Decider<>)))
                {
                    var maybeGenericArgument = fieldType.GetGenericArguments()[0];
                    // we want to find first single generic argument with IUnknownStruct constraint
                    if (typeof(IUnknownStruct).IsAssignableFrom(maybeGenericArgument))
                    {
                        return maybeGenericArgument;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// PragueMessageType is null when reflection found no typed handler.
        /// </summary>
        internal record DeciderInformation(PragueMessageIdentifier PragueMessageIdentifier, Type? PragueMessageType);

        /// <summary>
        /// Multi-value dictionary with no locking of its own; the outer class takes _syncObject
        /// around every call.
        /// </summary>
        private sealed class MultiMap<TKey, TValue>
            where TKey : notnull
        {
            private readonly Dictionary<TKey, List<TValue>> _container = new();
            /// <summary>
            /// Shared read-only empty result, so lookups for unknown keys allocate nothing.
            /// </summary>
            private readonly IList<TValue> _emptyList = new List<TValue>().AsReadOnly();

            public void Add(TKey key, TValue value)
            {
                if (!_container.TryGetValue(key, out var mappedValues))
                {
                    mappedValues = new List<TValue>();
                    _container.Add(key, mappedValues);
                }

                mappedValues.Add(value);
            }

            public void Remove(TKey key, TValue value)
            {
                if (_container.TryGetValue(key, out var mappedValues))
                {
                    mappedValues.Remove(value);
                }
            }

            public IList<TValue> GetValues(TKey key)
            {
                if (_container.TryGetValue(key, out var mappedValues))
                {
                    // A read-only wrapper over the live list: later Add or Remove calls show
                    // through it, which is why callers copy it under the lock.
                    return mappedValues.AsReadOnly();
                }

                return _emptyList;
            }

            /// <summary>
            /// Lazy iteration over the live dictionary; changing the map while enumerating throws.
            /// </summary>
            public IEnumerable<(TKey Key, TValue Value)> GetPairs()
            {
                foreach (var kvp in _container)
                {
                    foreach (var value in kvp.Value)
                    {
                        yield return (kvp.Key, value);
                    }
                }
            }
        }

        /// <summary>
        /// Typed decider whose RequestResult becomes the message's ErrorCode.
        /// </summary>
        public delegate RequestResult Decider<in TMessage>(TMessage message)
            where TMessage : IUnknownStruct;

        /// <summary>
        /// Lookup key made of an optional class, identifier and profile name. Equality is exact on
        /// all three, and a null field only acts as "any" because GetFiltersByMessage also builds
        /// keys with that field left out.
        /// </summary>
        protected sealed class MessageFilter : IEquatable<MessageFilter>
        {
            private readonly PragueMessageClass? _messageClass;
            internal PragueMessageIdentifier? MessageIdentifier { get; }
            public ProfileName? ProfileName { get; private set; }
            private readonly ComponentTracer Trace;

            public MessageFilter(
                PragueMessageClass? messageClass,
                PragueMessageIdentifier? messageIdentifier = null,
                ProfileName? profileName = null)
            {
                Trace = ComponentTracer.Get("Settings", this);
                _messageClass = messageClass;
                MessageIdentifier = messageIdentifier;
                ProfileName = profileName;
                TraceInfo(".ctor");
            }

            /// <summary>
            /// Logs each collected instance, alongside the trace from the constructor.
            /// </summary>
            ~MessageFilter()
            {
                TraceInfo(".dctor");
            }

            /// <summary>
            /// XOR of the three parts; an empty nullable hashes to 0, so (C,-) and (-,C-equivalent)
            /// layouts can collide but equality still separates them.
            /// </summary>
            public override int GetHashCode() =>
                _messageClass.GetHashCode()
                ^ MessageIdentifier.GetHashCode()
                ^ ProfileName.GetHashCode();

            public bool Equals(MessageFilter? other) =>
                _messageClass == other!._messageClass
                && MessageIdentifier == other.MessageIdentifier
                && ProfileName == other.ProfileName;

            public override bool Equals(object? obj) => obj is MessageFilter other && Equals(other);

            /// <summary>
            /// Lets callers pass a class or an identifier where a filter is expected.
            /// </summary>
            public static implicit operator MessageFilter(PragueMessageClass messageClass)
            {
                return new MessageFilter(messageClass);
            }

            public static implicit operator MessageFilter(PragueMessageIdentifier messageIdentifier)
            {
                return new MessageFilter(null, messageIdentifier);
            }

            /// <summary>
            /// Returns a new filter; this instance is not changed.
            /// </summary>
            public MessageFilter AddProfileName(ProfileName profileName)
            {
                return new MessageFilter(_messageClass, MessageIdentifier, profileName);
            }

            private void TraceInfo(string msg)
            {
                // base.GetHashCode gives the object's identity hash, separating equal filters in
                // the trace.
                Trace.TraceInformation($"MessageFilter: {msg} {this} hc={base.GetHashCode()}");
            }

            public override string ToString()
            {
                var val = ProfileName.HasValue ? ProfileName.Value.ToString() : "Any";
                return $"{_messageClass}:{MessageIdentifier}:{val}";
            }
        }
    }
}
