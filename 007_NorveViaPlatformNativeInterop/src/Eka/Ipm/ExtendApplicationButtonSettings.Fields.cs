namespace NorveVia.Platform.NativeInterop.Eka.Ipm {
    public partial class ExtendApplicationButtonSettings {
        internal ExtendApplicationButtonSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 0x501F8826u) {}
        internal unsafe ExtendApplicationButtonSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 0x501F8826u) {}
        protected unsafe ExtendApplicationButtonSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected ExtendApplicationButtonSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {}

        /// <summary>
        /// Proxy for "button_id" refer to native developer documentation
        /// </summary>
        public unsafe int ButtonId {
            get { var __ret = NativePointer()->button_id; System.GC.KeepAlive(this); return __ret; }
        }
    }
}
