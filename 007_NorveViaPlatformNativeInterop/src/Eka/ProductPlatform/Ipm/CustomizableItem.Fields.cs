namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    public partial class CustomizableItem
    {
        /// <summary>
        /// Proxy for "disable_show_content" refer to native developer documentation
        /// </summary>
        public unsafe bool DisableShowContent
        {
            get
            {
                var __ret = NativePointer()->disable_show_content != 0;
                System.GC.KeepAlive(this);
                return __ret;
            }
        }
    }
}
