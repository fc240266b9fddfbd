using System.Collections.Generic;
using NorveVia.UI.Framework.Eka.Extensions.Objects;
using NorveVia.UI.Framework.Eka.NativeStructs;
using Xunit;

namespace NorveVia.Tests.Eka
{
    public class StructuralEqualsTests
    {
        [Fact]
        public void ComparesGraphsFieldByField()
        {
            Assert.True(NewNode("a", 1).StructuralEquals(NewNode("a", 1)));
            Assert.False(NewNode("a", 1).StructuralEquals(NewNode("a", 2)));
            Assert.False(NewNode("a", 1).StructuralEquals(new Other()));
            Assert.False(NewNode("a", 1).StructuralEquals(null));
        }

        [Fact]
        public void ExcludedMembersAreSkippedAtAnyDepth()
        {
            var x = NewNode("a", 1);
            var y = NewNode("b", 1);
            y.Child.Name = "other";

            Assert.False(x.StructuralEquals(y));
            Assert.True(x.StructuralEquals(y, () => x.Name));
        }

        [Fact]
        public void CyclesTerminate()
        {
            var x = NewNode("a", 1);
            x.Child.Child = x;
            var y = NewNode("a", 1);
            y.Child.Child = y;

            Assert.True(x.StructuralEquals(y));
        }

        [Fact]
        public void SequencesMustMatchInOrderAndLength()
        {
            Assert.True(new List<int> { 1, 2 }.StructuralEquals(new List<int> { 1, 2 }));
            Assert.False(new List<int> { 1, 2 }.StructuralEquals(new List<int> { 1, 2, 3 }));
            Assert.False(new List<int> { 2, 1 }.StructuralEquals(new List<int> { 1, 2 }));
        }

        [Fact]
        public void NativeStructWrappersAreEqualOnlyByReference()
        {
            var wrapper = new NativeWrapper { Address = 1 };

            Assert.True(wrapper.StructuralEquals(wrapper));
            Assert.False(wrapper.StructuralEquals(new NativeWrapper { Address = 1 }));
        }

        private static Node NewNode(string name, int value) =>
            new Node { Name = name, Value = value, Child = new Node { Name = "child", Value = value } };

        private sealed class Node
        {
            public string Name { get; set; }
            public int Value;
            public Node Child;
        }

        private sealed class Other
        {
        }

        private sealed class NativeWrapper : IUnknownStruct
        {
            public int Address;
            public IUnknownStruct DeepCopyStruct() => new NativeWrapper { Address = Address };
        }
    }
}
