namespace NorveVia.Platform.NativeInterop.Eka.Ipm {
    public partial class Button {
        internal Button(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 0x66DF7B1Au) {}
        internal unsafe Button(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 0x66DF7B1Au) {}
        protected unsafe Button(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected Button(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {}

        /// <summary>
        /// Proxy for "name" refer to native developer documentation
        /// </summary>
        public unsafe string Name {
            get { var __ret = new string(Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)&NativePointer()->name)); System.GC.KeepAlive(this); return __ret; }
        }

        /// <summary>
        /// Proxy for "target" refer to native developer documentation
        /// </summary>
        public unsafe string Target {
            get { var __ret = new string(Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)&NativePointer()->target)); System.GC.KeepAlive(this); return __ret; }
        }
    }
}
