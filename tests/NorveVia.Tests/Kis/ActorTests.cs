using System;
using System.Collections.Concurrent;
using System.Threading;
using NorveVia.Kis.UI.Actors;
using Xunit;

namespace NorveVia.Tests.Kis
{
    public class ActorTests
    {
        private sealed class Ping : Message
        {
            public Ping(int n) { N = n; }
            public int N { get; }
        }

        private sealed class RecordingActor : IActor
        {
            public readonly BlockingCollection<(int N, int ThreadId)> Received = new();

            public void OnMessage(Message message) =>
                Received.Add((((Ping)message).N, Thread.CurrentThread.ManagedThreadId));
        }

        private sealed class ThrowingActor : IActor
        {
            public void OnMessage(Message message) => throw new InvalidOperationException("handler failed");
        }

        private static (int N, int ThreadId) Next(RecordingActor actor)
        {
            Assert.True(actor.Received.TryTake(out var item, TimeSpan.FromSeconds(5)), "no message arrived");
            return item;
        }

        [Fact]
        public void ActorRefs_PostsToEachListenerOnTheActorThread_AndStopsAfterRemove()
        {
            var first = new RecordingActor();
            var second = new RecordingActor();
            var refs = new ActorRefs("test");
            refs.Add(first);
            refs.Add(new ActorRef(second));

            refs.Post(new Ping(1));
            Assert.Equal((1, Actor.ThreadId), Next(first));
            Assert.Equal((1, Actor.ThreadId), Next(second));

            Assert.True(refs.Remove(first));
            Assert.False(refs.Remove(first));
            refs.Post(new Ping(2));
            refs.Post(new Ping(3));

            Assert.Equal(2, Next(second).N);
            Assert.Equal(3, Next(second).N);
            // The queue is served in order, so nothing more for the removed actor can still be pending.
            Assert.Empty(first.Received);
        }

        [Fact]
        public void Post_AfterAHandlerThrows_LaterMessagesAreStillHandled()
        {
            var recording = new RecordingActor();

            Actor.Post(new ThrowingActor(), new Ping(1));
            Actor.Post(recording, new Ping(2));

            Assert.Equal((2, Actor.ThreadId), Next(recording));
        }

        [Fact]
        public void OnActorThread_RunsActionsOnTheActorThreadInPostingOrder()
        {
            var seen = new BlockingCollection<(int N, int ThreadId)>();
            Actor.OnActorThread(() => seen.Add((1, Thread.CurrentThread.ManagedThreadId)));
            Actor.OnActorThread(() => seen.Add((2, Thread.CurrentThread.ManagedThreadId)));

            Assert.True(seen.TryTake(out var a, TimeSpan.FromSeconds(5)));
            Assert.True(seen.TryTake(out var b, TimeSpan.FromSeconds(5)));
            Assert.Equal((1, Actor.ThreadId), a);
            Assert.Equal((2, Actor.ThreadId), b);
        }
    }
}
