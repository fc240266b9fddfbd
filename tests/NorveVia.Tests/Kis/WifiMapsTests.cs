using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.WiFiAnalyzer.Models;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft;
using NorveVia.UI.Framework.Exceptions;
using Xunit;
using Native = NorveVia.Platform.NativeInterop.Eka.Ui;

namespace NorveVia.Tests.Kis
{
    public class WifiMapsTests
    {
        private static void AllMapByName<TNative, TModel>(Func<TNative, TModel> map) where TNative : struct, Enum
        {
            foreach (TNative value in Enum.GetValues(typeof(TNative)))
                if (Enum.IsDefined(typeof(TModel), value.ToString()))
                    Assert.Equal(value.ToString(), map(value).ToString());
                else
                    Assert.Throws<UnexpectedValueException>(() => map(value));
        }

        [Fact]
        public void NativeWifiValuesMapByNameAndOnesWithoutAModelValueThrow()
        {
            AllMapByName<Native.WifiBand, WifiBand>(WifiMaps.MapWifiBand);
            AllMapByName<Native.WifiSecurity, WifiSecurity>(WifiMaps.MapWifiSecurity);
            AllMapByName<Native.WifiStandard, WifiStandard>(WifiMaps.MapWifiStandard);
            Assert.Throws<UnexpectedValueException>(() => WifiMaps.MapWifiBand(Native.WifiBand.Undefined));
        }

        [Fact]
        public void DraftCoordsThatAreEqualHashAlikeAndMakeOneSetEntry()
        {
            // 0.1 + 0.2 is 0.30000000000000004: within the tolerance of 0.3, so the two coords are equal.
            var computed = new DraftCoord(0.1 + 0.2, 1);
            var typed = new DraftCoord(0.3, 1);

            Assert.Equal(typed, computed);
            Assert.Equal(typed.GetHashCode(), computed.GetHashCode());
            Assert.Single(new HashSet<DraftCoord> { computed, typed });
        }
    }
}
