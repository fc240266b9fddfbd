using System;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat;
using Xunit;
using Provider = NorveVia.Kis.UI.OfferPrices.Services.ProductCatalogProvider;

namespace NorveVia.Tests.KisShell
{
    /// <summary>
    /// The offer prices' catalog request: an error the product reports cancels the request, and a
    /// request that fails to start faults it with its exception.
    /// </summary>
    public class ProductCatalogProviderTests
    {
        internal sealed class Catalogs : IProductCatalogProvider
        {
            public Func<ICatalogRequestCallback, ICancellable> Request;

            public ICancellable RequestProductCatalog(ICatalogRequestCallback callback) => Request(callback);

            public T QueryInterface<T>() => throw new NotSupportedException();

            public void Dispose()
            {
            }
        }

        [Fact]
        public async Task AnErrorFromTheProductCancelsTheRequest()
        {
            var catalogs = new Catalogs { Request = callback => { callback.OnError(-1); return null; } };

            var task = new Provider(catalogs).GetProductCatalogAsync();

            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => task.WaitAsync(TimeSpan.FromSeconds(10)));
            Assert.True(task.IsCanceled);
        }

        [Fact]
        public async Task ARequestThatThrowsFaultsWithItsException()
        {
            var failure = new InvalidOperationException("no catalog");
            var catalogs = new Catalogs { Request = _ => throw failure };

            var task = new Provider(catalogs).GetProductCatalogAsync();

            Assert.Same(failure, await Assert.ThrowsAsync<InvalidOperationException>(() => task.WaitAsync(TimeSpan.FromSeconds(10))));
        }
    }
}
