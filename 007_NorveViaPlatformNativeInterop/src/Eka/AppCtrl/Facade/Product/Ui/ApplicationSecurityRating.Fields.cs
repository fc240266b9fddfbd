using System;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui
{
    // The fields that Equals reads beside Rating. Offsets follow Rating in the order that Equals
    // names them: a one-byte flag, then a native text aligned to 8 bytes.
    public partial class ApplicationSecurityRating
    {
        public bool Detected
        {
            get => Module1.vmk(m_holder, 4, 1, 2) != 0;
            set => Module1.vmj(value ? (byte)1 : (byte)0, m_holder, 4, 1);
        }

        public unsafe string DetectName
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
