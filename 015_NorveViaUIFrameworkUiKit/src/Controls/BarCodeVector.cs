using System.Collections.Generic;

namespace NorveVia.UI.Framework.UiKit.Controls
{
    /// <summary>
    /// A bar code as the widths of its stripes, bar and space in turn, starting with a bar; a width
    /// of 0 draws nothing and keeps the turn.
    /// </summary>
    public sealed class BarCodeVector
    {
        public BarCodeVector(short[] widths)
        {
            Widths = widths ?? throw new ArgumentNullException(nameof(widths));
        }

        public IReadOnlyList<short> Widths { get; }
    }
}
