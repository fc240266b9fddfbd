using System;
using NorveVia.Kis.UI.WiFiAnalyzer.Models;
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
    }
}
