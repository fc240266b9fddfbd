using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using Xunit;

namespace NorveVia.Tests.Common
{
    /// <summary>
    /// A handler takes only its own payload type, and a revoke succeeds once, for the tag it last
    /// processed.
    /// </summary>
    public sealed class UiNotificationContentHandlerTests : IDisposable
    {
        [NativeStructInfo(Id = 0x61u)]
        private sealed class Note : EkaStruct
        {
            internal Note(IStructHolder holder) : base(holder, 0x61u) { }
        }

        [NativeStructInfo(Id = 0x62u)]
        private sealed class OtherNote : EkaStruct
        {
            internal OtherNote(IStructHolder holder) : base(holder, 0x62u) { }
        }

        private sealed class NoteHandler : UiNotificationContentHandler<Note>
        {
            public bool Accept { get; set; } = true;
            public List<string> Revoked { get; } = new();

            protected override bool ProcessNotification(string tag, Note notification, IUnknownInterface ipmContent) => Accept;

            protected override void RevokeNotification(string tag) => Revoked.Add(tag);
        }

        private readonly ZeroedStructHolder _holder = new(8);

        public void Dispose() => _holder.Dispose();

        [Fact]
        public void Revoke_succeeds_once_for_the_processed_tag()
        {
            var handler = new NoteHandler();

            Assert.True(handler.TryProcess("t1", new Note(_holder), null));

            Assert.False(handler.TryRevoke("t2"));
            Assert.False(handler.TryRevoke(null));
            Assert.True(handler.TryRevoke("t1"));
            Assert.False(handler.TryRevoke("t1"));
            Assert.Equal(new[] { "t1" }, handler.Revoked);
        }

        [Fact]
        public void Other_payloads_and_refused_notifications_leave_nothing_to_revoke()
        {
            var handler = new NoteHandler();

            Assert.False(handler.TryProcess("t1", new OtherNote(_holder), null));
            handler.Accept = false;
            Assert.False(handler.TryProcess("t2", new Note(_holder), null));

            Assert.False(handler.TryRevoke("t1"));
            Assert.False(handler.TryRevoke("t2"));
            Assert.Empty(handler.Revoked);
        }
    }
}
