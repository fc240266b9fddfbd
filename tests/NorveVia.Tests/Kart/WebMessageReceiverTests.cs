extern alias kart;
using System.Collections.Generic;
using kart::NorveVia.Kart.UI.Registration.Services;
using NorveVia.UI.Core.Browser;
using Xunit;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// Messages from the embedded registration form: a well-formed one reaches the subscribers
    /// as its type and error code; a null or malformed one reaches nobody and throws nothing.
    /// </summary>
    public class WebMessageReceiverTests
    {
        private static List<RegistrationWebMessage> Receive(string json)
        {
            var received = new List<RegistrationWebMessage>();
            var receiver = new WebMessageReceiver();
            receiver.OnRegistrationMessageReceived += received.Add;

            receiver.OnWebMessageReceived(new WebMessage { JsonMessage = json });

            return received;
        }

        [Fact]
        public void FormMessageReachesTheSubscribers()
        {
            Assert.Equal(new[] { new RegistrationWebMessage("formSubmissionResult", 1) },
                Receive("{\"Type\":\"formSubmissionResult\",\"Error\":1}"));
        }

        [Theory]
        [InlineData("null")]
        [InlineData("{\"Type\":")]
        public void NullOrMalformedMessagesReachNobody(string json)
        {
            Assert.Empty(Receive(json));
        }
    }
}
