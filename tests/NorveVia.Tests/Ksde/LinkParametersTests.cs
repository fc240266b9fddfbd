extern alias ksde;

using System;
using ksde::NorveVia.Ksde.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.UI.Core.Urls;
using Xunit;

namespace NorveVia.Tests.Ksde
{
    /// <summary>
    /// Ksde's link parameters: its parametrization service, which the bootstrapper maps for the
    /// link template resolver, answers with the product's URL parameters.
    /// </summary>
    public class LinkParametersTests
    {
        private sealed class FakeParamResolver : IParamResolver
        {
            public ResultCode ResolveParameter(string name, ref string value) => throw new NotSupportedException();

            public ResultCode ResolveUrlParameter(string name, ref string value)
            {
                if (name != "Locale")
                    return ResultCode.eNotFound;
                value = "de-DE";
                return ResultCode.sOk;
            }

            public T QueryInterface<T>() => throw new NotSupportedException();

            public void Dispose()
            {
            }
        }

        [Fact]
        public void ParameterIsTheProductsUrlParameterAndNoneWhereTheProductLacksIt()
        {
            IParametrizationService service = new ParametrizationService(new FakeParamResolver());

            Assert.Equal("de-DE", service.Resolve("Locale"));
            Assert.Null(service.Resolve("Topic"));
        }
    }
}
