/*
 * Compares WifiBand values with == and their own hash code; the shared Instance saves creating new
 * comparers.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.WiFiAnalyzer.Models;

namespace NorveVia.Kis.UI.WiFiAnalyzer.ViewModel
{
    public class WifiBandComparer : IEqualityComparer<WifiBand>
    {
        public bool Equals(WifiBand x, WifiBand y) => x == y;

        public int GetHashCode(WifiBand obj) => obj.GetHashCode();

        public static readonly WifiBandComparer Instance = new WifiBandComparer();
    }
}
