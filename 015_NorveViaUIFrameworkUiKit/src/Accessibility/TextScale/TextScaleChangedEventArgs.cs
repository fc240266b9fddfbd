namespace NorveVia.UI.Framework.UiKit.Accessibility.TextScale
{
    public sealed class TextScaleChangedEventArgs : EventArgs
    {
        public TextScaleChangedEventArgs(double scaleFactor)
        {
            ScaleFactor = scaleFactor;
        }

        /// <summary>
        /// The new text scale.
        /// </summary>
        public double ScaleFactor { get; }
    }
}
