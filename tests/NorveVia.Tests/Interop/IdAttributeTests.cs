using System;
using NorveVia.Platform.NativeInterop.Details;
using Xunit;

namespace NorveVia.Tests.Interop
{
    /// <summary>
    /// The id lookups that tie a managed service class or interface to its native id.
    /// </summary>
    public class IdAttributeTests
    {
        [Service(Id = 7u)]
        private class KnownService
        {
        }

        private class UnmarkedService
        {
        }

        [Interface(Id = 4242822670u)]
        private interface IKnownInterface
        {
        }

        private interface IUnmarkedInterface
        {
        }

        [Fact]
        public void ServiceAttribute_GivesTheServiceId()
        {
            Assert.Equal(7u, ServiceAttribute.Get(typeof(KnownService)).Id);
        }

        [Fact]
        public void ServiceAttribute_OnAnUnmarkedClass_TryGetIsFalseAndGetThrows()
        {
            ServiceAttribute found = new ServiceAttribute();
            Assert.False(ServiceAttribute.TryGet(typeof(UnmarkedService), ref found));
            Assert.Null(found);
            Assert.Throws<ArgumentException>(() => ServiceAttribute.Get(typeof(UnmarkedService)));
        }

        [Fact]
        public void InterfaceAttribute_GivesTheInterfaceIdAndRefusesAnUnmarkedOne()
        {
            Assert.Equal(4242822670u, InterfaceAttribute.Get(typeof(IKnownInterface)).Id);
            Assert.Throws<ArgumentException>(() => InterfaceAttribute.Get(typeof(IUnmarkedInterface)));
        }
    }
}
