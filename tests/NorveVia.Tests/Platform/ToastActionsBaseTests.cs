using System;
using System.Collections.Generic;
using NorveVia.Platform.UI.Toasts;
using NorveVia.UI.Platform.Services.Toasts;
using Xunit;

namespace NorveVia.Tests.Platform
{
    public class ToastActionsBaseTests
    {
        [Fact]
        public void LinksCarryTheActionAndTheSessionOnlyInsideItsScope()
        {
            var session = Guid.NewGuid();
            var parameters = new Dictionary<string, string> { { ToastActionsBase.DataParameter, "x" } };

            string inside;
            using (ToastActionsBase.SetToastSessionId(session))
            {
                inside = ToastActionsBase.ConvertToProtocolUri(ToastAction.OpenReports, parameters);
            }
            var outside = ToastAction.OpenSupport.ConvertToProtocolUri();

            Assert.StartsWith("avp://toastaction", inside, StringComparison.OrdinalIgnoreCase);
            Assert.Contains("action=OpenReports", inside);
            Assert.Contains("data=x", inside);
            Assert.Contains("sessionId=" + session, inside);
            Assert.Single(parameters);
            Assert.Contains("action=OpenSupport", outside);
            Assert.DoesNotContain("sessionId", outside);
        }
    }
}
