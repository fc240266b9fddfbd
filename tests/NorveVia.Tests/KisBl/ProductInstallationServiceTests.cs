using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.BL.Migration.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Migration;
using Xunit;

namespace NorveVia.Tests.KisBl
{
    /// <summary>
    /// The migration's companion products: only those the installer allows are offered, none is
    /// chosen at first, only chosen ones are queued, and an already installed product counts as
    /// installed.
    /// </summary>
    public class ProductInstallationServiceTests
    {
        private sealed class Installer : IProductSilentInstaller
        {
            public ProductToInstall[] Allowed = Array.Empty<ProductToInstall>();
            public ResultCode Result;
            public readonly Dictionary<ProductToInstall, ResultCode> ResultOf = new();
            public readonly List<ProductToInstall> Queued = new();

            public bool IsInstallationAllowed(ProductToInstall productToInstall) => Allowed.Contains(productToInstall);

            public ResultCode EnqueueInstall(ProductToInstall productToInstall)
            {
                Queued.Add(productToInstall);
                return ResultOf.TryGetValue(productToInstall, out var result) ? result : Result;
            }

            public T QueryInterface<T>() => throw new NotSupportedException();

            public void Dispose()
            {
            }
        }

        [Fact]
        public void OnlyAllowedProductsAreOfferedAndNoneIsChosenOrQueuedAtFirst()
        {
            var installer = new Installer { Allowed = new[] { ProductToInstall.ZALSALIO } };
            var service = new ProductInstallationService(installer);

            Assert.Equal(new[] { ProductToInstall.ZALSALIO }, service.GetAvailableProductsToInstall());
            Assert.False(service.IsProductSelectedToInstall(ProductToInstall.ZALSALIO));
            Assert.False(service.SelectProductToInstall(ProductToInstall.KSDE, true));
            Assert.False(service.IsProductSelectedToInstall(ProductToInstall.KSDE));
            Assert.True(service.InstallSelectedProducts());
            Assert.Empty(installer.Queued);
        }

        [Theory]
        [InlineData(ResultCode.sOk, true)]
        [InlineData(ResultCode.PRODUCT_IS_ALREADY_INSTALLED, true)]
        [InlineData(ResultCode.eFail, false)]
        public void AChosenProductIsQueuedAndAnAlreadyInstalledOneCountsAsInstalled(ResultCode result, bool expected)
        {
            var installer = new Installer { Allowed = new[] { ProductToInstall.KSDE, ProductToInstall.ZALSALIO }, Result = result };
            var service = new ProductInstallationService(installer);

            Assert.True(service.SelectProductToInstall(ProductToInstall.KSDE, true));

            Assert.Equal(expected, service.InstallSelectedProducts());
            Assert.Equal(new[] { ProductToInstall.KSDE }, installer.Queued);
        }

        [Fact]
        public void AFailedProductFailsTheInstallEvenWhenALaterOneSucceeds()
        {
            var installer = new Installer { Allowed = new[] { ProductToInstall.KSDE, ProductToInstall.ZALSALIO } };
            installer.ResultOf[ProductToInstall.KSDE] = ResultCode.eFail;
            var service = new ProductInstallationService(installer);
            service.SelectProductToInstall(ProductToInstall.KSDE, true);
            service.SelectProductToInstall(ProductToInstall.ZALSALIO, true);

            Assert.False(service.InstallSelectedProducts());
            Assert.Equal(new[] { ProductToInstall.KSDE, ProductToInstall.ZALSALIO }, installer.Queued);
        }
    }
}
