using System.Collections.Generic;
using NorveVia.Kis.UI.Activation.Service;
using NorveVia.Platform.NativeInterop.Enums.Activation;
using Xunit;

namespace NorveVia.Tests.Platform
{
    /// <summary>
    /// The parameters of the activation error help link: a categorised error sends the common code
    /// with its category and own code, any other error its own code alone.
    /// </summary>
    public class ActivationErrorExtensionTests
    {
        [Theory]
        [InlineData(ActivationError.ADK_E_RequestTimeOut, ErrorCategory.Http, "408")]
        [InlineData(ActivationError.POST_ID_ERROR_InvalidCode, ErrorCategory.Server, "2")]
        [InlineData(ActivationError.ADK_E_OperationFailed, ErrorCategory.Logical, "1")]
        [InlineData(ActivationError.ADK_E_HostNotFound, ErrorCategory.Internet, "23")]
        public void ACategorisedErrorSendsTheCommonCodeWithItsCategoryAndOwnCode(ActivationError error, ErrorCategory category, string specificCode)
        {
            var parameters = error.CreateParameters("Page");

            Assert.Equal(
                new Dictionary<string, string>
                {
                    ["ErrorCode"] = "2303168600",
                    ["OnlineActivationServerError"] = ((uint)category).ToString(),
                    ["OnlineActivationServerSpecificError"] = specificCode,
                    ["ActionUiControlName"] = "Page.ActvnErr",
                },
                parameters);
        }

        [Fact]
        public void AnUncategorisedErrorSendsItsLegacyCodeOrItsOwnNumber()
        {
            var parameters = ActivationError.ADK_E_ExpiredLicense.CreateParameters("Page");

            Assert.Equal(2, parameters.Count);
            Assert.Equal("155684870", parameters["errorcode"]);
            Assert.Equal("Page.ActvnErr", parameters["ActionUiControlName"]);
            Assert.Equal(((uint)ActivationError.MalformedInnerStructure).ToString(), ActivationError.MalformedInnerStructure.CreateParameters(null)["ErrorCode"]);
            Assert.Equal(".ActvnErr", ActivationError.MalformedInnerStructure.CreateParameters(null)["ActionUiControlName"]);
        }
    }
}
