using System;
using NorveVia.UI.Core.Services;
using Xunit;

namespace NorveVia.Tests.Core
{
    /// <summary>
    /// A crash asks for a BSOD report when its stack holds every fragment of a method chain, in
    /// any line, or when its top lines hold a top-of-stack signature line by line.
    /// </summary>
    public class BsodDesiderTests
    {
        private sealed class Signatures : BsodDesider
        {
            protected override string[][] BsodMethodChainsSignatures { get; set; } = { new[] { "Render.Draw", "Native.Blit" } };
            protected override string[][] BsodStackTopSignatures { get; set; } = { new[] { "Driver.Call", "Driver.Enter" } };
        }

        private static string Stack(params string[] lines) => string.Join(Environment.NewLine, lines);

        [Theory]
        [InlineData(new[] { "at Native.Blit()", "at App.Run()", "at Render.Draw()" }, true)]
        [InlineData(new[] { "at Render.Draw()", "at App.Run()" }, false)]
        [InlineData(new[] { "at Driver.Call()", "at Driver.Enter()", "at App.Run()" }, true)]
        [InlineData(new[] { "at App.Run()", "at Driver.Call()", "at Driver.Enter()" }, false)]
        [InlineData(new[] { "at Driver.Call()" }, false)]
        public void AChainMatchesAnywhereButATopSignatureOnlyAtTheTop(string[] lines, bool expected)
        {
            Assert.Equal(expected, new Signatures().ShouldGenerateBsod(Stack(lines)));
        }

        [Fact]
        public void ANullStackNeverAsks()
        {
            Assert.False(new Signatures().ShouldGenerateBsod(null));
        }
    }
}
