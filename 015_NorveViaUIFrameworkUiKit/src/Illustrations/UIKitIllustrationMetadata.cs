namespace NorveVia.UI.Framework.UiKit.Illustrations
{
    /// <summary>
    /// What an illustration's assembly says about it: whether it is the compatible (vector) kind, and its size.
    /// </summary>
    public sealed class UIKitIllustrationMetadata
    {
        public UIKitIllustrationMetadata(bool isCompatible, double width, double height)
        {
            IsCompatible = isCompatible;
            Width = width;
            Height = height;
        }

        public bool IsCompatible { get; }

        public double Width { get; }

        public double Height { get; }
    }
}
