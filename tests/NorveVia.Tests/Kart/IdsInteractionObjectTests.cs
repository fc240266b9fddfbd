extern alias kart;
using System.Collections.Generic;
using kart::NorveVia.Kart.UI.Support.ViewModel;
using NorveVia.UI.Framework.UiKit.Input;
using Xunit;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// The support page's ids dialog: the copied text names the installation and machine ids and
    /// adds the activation code only when there is one.
    /// </summary>
    public class IdsInteractionObjectTests
    {
        private sealed class Clipboard : IClipboardService
        {
            public readonly List<string> Texts = new();

            public void SetText(string text) => Texts.Add(text);
            public string GetText() => null;
            public void Clear() { }
            public void SetDataObject(object data, bool copy) { }
        }

        [Theory]
        [InlineData("CODE-1", "Installation ID: i-1, Machine ID: m-1, Activation ID: CODE-1")]
        [InlineData(null, "Installation ID: i-1, Machine ID: m-1")]
        public void CopiedIdsNameTheActivationCodeOnlyWhenThereIsOne(string activationCode, string copied)
        {
            var clipboard = new Clipboard();

            new IdsInteractionObject(clipboard, "i-1", "m-1", activationCode).CopyIds.Execute(null);

            Assert.Equal(new[] { copied }, clipboard.Texts);
        }
    }
}
