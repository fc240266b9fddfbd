using System.Reflection;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Platform.Ipm.Services;
using Xunit;

namespace NorveVia.Tests.Ipm
{
    /// <summary>
    /// 025: a purchase button counts as custom IPM content only when the product says it is
    /// customized on a level other than the default one (the dashboard and licence buttons then keep
    /// the IPM text instead of their own).
    /// </summary>
    public class PurchaseActionExtensionsTests
    {
        public class Action : DispatchProxy
        {
            public bool Customized, Default;

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                if (targetMethod.Name != nameof(IPurchaseAction.IsCustomized))
                    return null;
                args[0] = Customized;
                args[1] = Default;
                args[2] = "content";
                args[3] = null;
                return true;
            }
        }

        [Theory]
        [InlineData(true, false, true)]
        [InlineData(true, true, false)]
        [InlineData(false, false, false)]
        public void OnlyNonDefaultCustomizationIsCustomContent(bool customized, bool isDefault, bool expected)
        {
            var action = DispatchProxy.Create<IPurchaseAction, Action>();
            ((Action)(object)action).Customized = customized;
            ((Action)(object)action).Default = isDefault;

            Assert.Equal(expected, action.IsCustomizedByCustomContent());
        }

        [Fact]
        public void NoActionIsNoCustomContent()
        {
            Assert.False(((IPurchaseAction)null).IsCustomizedByCustomContent());
        }
    }
}
