using System;
using NorveVia.UI.Platform.Services;
using Xunit;

namespace NorveVia.Tests.Core
{
    /// <summary>
    /// Statistics serialization of a plain type: pointer properties are left out of the XML, and a
    /// type the XML serializer refuses gives its full name instead of failing.
    /// </summary>
    public class StructSerializerTests
    {
        public class Sample
        {
            public string Name { get; set; }

            public IntPtr Handle { get; set; }
        }

        public class WithoutDefaultConstructor
        {
            public WithoutDefaultConstructor(int value) => Value = value;

            public int Value { get; }
        }

        [Fact]
        public void PointersAreLeftOutAndARefusedTypeGivesItsName()
        {
            var serializer = new StructSerializer();

            var xml = serializer.Serialize(new Sample { Name = "scan", Handle = new IntPtr(5) });

            Assert.Contains("<Name>scan</Name>", xml);
            Assert.DoesNotContain("Handle", xml);
            Assert.Equal(typeof(WithoutDefaultConstructor).FullName, serializer.Serialize(new WithoutDefaultConstructor(1)));
        }
    }
}
