namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    // The fields of Page that its Equals and its callers read (Show, ContentUri, WindowDisplaySettings).
    public unsafe partial class Page
    {
        /// <summary>
        /// Proxy for "show" refer to native developer documentation
        /// </summary>
        public bool Show
        {
            get
            {
                bool result = NativePointer()->show != 0;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Proxy for "content_uri" refer to native developer documentation
        /// </summary>
        public string ContentUri
        {
            get
            {
                string result = new string(Module1.ReadNativeChars(&NativePointer()->content_uri));
                System.GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Proxy for "window_display_settings" refer to native developer documentation
        /// </summary>
        public global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.WindowDisplaySettings WindowDisplaySettings
        {
            get
            {
                var result = new global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.WindowDisplaySettings(m_holder, &NativePointer()->window_display_settings);
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}
