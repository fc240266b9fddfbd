namespace NorveVia.UI.Framework.UiKit.Controls
{
    /// <summary>
    /// The modules of a QR code, row by row: <c>true</c> is a dark module. <see cref="Empty"/> holds none.
    /// </summary>
    public sealed class QrCodeMatrix
    {
        public static readonly QrCodeMatrix Empty = new QrCodeMatrix(new bool[0, 0]);

        public QrCodeMatrix(bool[,] matrix)
        {
            Matrix = matrix;
        }

        public bool[,] Matrix { get; }
    }
}
