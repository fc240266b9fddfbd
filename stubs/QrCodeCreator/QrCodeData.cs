// Stand-in for the outside QR library QrCodeCreator (not served here): only the members this
// project calls, written from its callers.
using System.Collections;
using System.Collections.Generic;

namespace QrCodeCreator
{
    public class QrCodeData
    {
        private readonly List<BitArray> _moduleMatrix;

        internal QrCodeData(QRCoder.QRCodeData data)
        {
            _moduleMatrix = data.ModuleMatrix;
        }

        /// <summary>
        /// The side of the module matrix, and its modules row by row, one byte each: 1 dark, 0 light.
        /// </summary>
        public (uint codeSize, IList<byte> codeData) ToUintByteList()
        {
            int size = _moduleMatrix.Count;
            List<byte> codeData = new List<byte>(size * size);
            foreach (BitArray row in _moduleMatrix)
            {
                for (int column = 0; column < size; ++column)
                {
                    codeData.Add(row[column] ? (byte)1 : (byte)0);
                }
            }
            return ((uint)size, codeData);
        }
    }
}
