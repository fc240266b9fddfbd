using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using Xunit;

namespace NorveVia.Tests.Ipm
{
    /// <summary>
    /// IPM content holders: the content is handed out only as the type asked for and only when the
    /// holder has some, and the content id only when the holder reports one.
    /// </summary>
    public sealed class IpmContentExtensionTests : IDisposable
    {
        [NativeStructInfo(Id = 0x71u)]
        private sealed class Offer : EkaStruct
        {
            internal Offer(IStructHolder holder) : base(holder, 0x71u) { }
        }

        [NativeStructInfo(Id = 0x72u)]
        private sealed class News : EkaStruct
        {
            internal News(IStructHolder holder) : base(holder, 0x72u) { }
        }

        private sealed class Content : IContent
        {
            private readonly EkaStruct _content;
            private readonly Guid? _id;

            public Content(EkaStruct content, Guid? id) => (_content, _id) = (content, id);

            public bool GetId(ref Guid contentId)
            {
                contentId = _id ?? Guid.NewGuid();
                return _id.HasValue;
            }

            public EkaStruct GetContent() => _content;

            public bool GetSerId(ref uint serid) => false;

            public bool GetAttributes(ref uint attributes) => false;

            public string GetContentCacheFolder() => null;

            public bool IsDefault() => false;

            public T QueryInterface<T>() => default;

            public void Dispose()
            {
            }
        }

        private readonly ZeroedStructHolder _holder = new(8);

        public void Dispose() => _holder.Dispose();

        [Fact]
        public void ContentIsGivenOnlyAsTheAskedTypeAndOnlyWhenThereIsSome()
        {
            var offer = new Offer(_holder);

            Assert.Same(offer, new Content(offer, null).GetContent<Offer>());
            Assert.Throws<ArgumentException>(() => new Content(offer, null).GetContent<News>());
            Assert.Throws<ArgumentNullException>(() => new Content(null, null).GetContent<Offer>());
        }

        [Fact]
        public void TheContentIdIsGivenOnlyWhenTheHolderReportsOne()
        {
            var id = Guid.NewGuid();

            Assert.Equal(id, new Content(null, id).GetContentId());
            Assert.Null(new Content(null, null).GetContentId());
        }
    }
}
