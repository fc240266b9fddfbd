/*
 * Supplies a pair of byte arrays parsed from fixed hexadecimal strings; every call returns newly
 * parsed arrays.
 */
using System;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    public sealed class ActivationKeyProvider
    {
        /// <summary>
        /// Yields a 32-byte array first and a 16-byte array second, from 64 and 32 hex digits.
        /// </summary>
        public (byte[],byte[]) GetKeyData()
            => (Convert.FromHexString("0000000000000000000000000000000000000000000000000000000000000000"),
                Convert.FromHexString("00000000000000000000000000000000"));
    }
}
