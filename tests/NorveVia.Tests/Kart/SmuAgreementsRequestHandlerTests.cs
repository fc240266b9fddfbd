extern alias kart;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using kart::NorveVia.Kart.UI.Requests.Handlers;
using kart::NorveVia.Kart.UI.Requests.Services;
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu;
using NorveVia.Platform.NativeInterop.RequestQueue;
using Xunit;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// The service's request to accept updated agreements: a cancel from the service closes the
    /// agreements window, and a window that ends without acceptance is answered as cancelled.
    /// </summary>
    public class SmuAgreementsRequestHandlerTests
    {
        private sealed class Launcher : IRequestsViewLauncher
        {
            public readonly TaskCompletionSource<bool> Window = new();
            public CancellationToken Token;

            public void ShowDumpRequest(DumpRequest request) => throw new NotSupportedException();

            public Task<bool> ShowSmuAgreementsRequest(CancellationToken externalCancellationToken, SmuAgreementsRequest smuAgreementsRequest)
            {
                Token = externalCancellationToken;
                return Window.Task;
            }
        }

        private sealed class Sender : IResponseSender
        {
            public readonly List<RequestResult> Responses = new();

            public bool SendResponse(RequestResult result) { lock (Responses) Responses.Add(result); return true; }
            public bool SendResponse(RequestResult result, EkaStruct response) { lock (Responses) Responses.Add(result); return true; }
        }

        [Fact]
        public void ServiceCancelClosesTheWindowAndIsAnsweredAsCancelled()
        {
            var launcher = new Launcher();
            var sender = new Sender();

            var request = new SmuAgreementsRequestHandler(launcher).Process(sender, null);
            Assert.False(launcher.Token.IsCancellationRequested);

            Assert.Equal(ResultCode.sOk, request.Cancel());
            Assert.True(launcher.Token.IsCancellationRequested);

            launcher.Window.SetResult(false);
            Assert.True(SpinWait.SpinUntil(() => { lock (sender.Responses) return sender.Responses.Count > 0; }, 5000));
            Assert.Equal(new[] { RequestResult.Canceled }, sender.Responses);
        }
    }
}
