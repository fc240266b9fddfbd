using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Ucp.Enums;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kis.UI.Ucp.Models
{
    /// <summary>
    /// A QR code as a page shows it: its state, its modules and how long it stays valid. The code
    /// data holds codeSize*codeSize bytes row by row; a nonzero byte is a dark module.
    /// </summary>
    public sealed class QrCodeInfo
    {
        public QrCodeInfo(QrCodeState state, uint codeSize, IList<byte> codeData, TimeSpan lifetime)
        {
            State = state;
            Lifetime = lifetime;

            bool[,] matrix = new bool[codeSize, codeSize];
            int c = 0;
            for (uint i = 0; i < codeSize; ++i)
            {
                for (uint j = 0; j < codeSize; ++j)
                {
                    matrix[i, j] = codeData[c++] != 0;
                }
            }

            QrCodeData = new QrCodeMatrix(matrix);
        }

        public QrCodeState State { get; }

        public QrCodeMatrix QrCodeData { get; }

        public TimeSpan Lifetime { get; }
    }
}
