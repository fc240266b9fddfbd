// The policy fields of the keyboard authorization settings that their Equals compare and that their file
// does not declare, each a policy view over its field as the generated wrappers make them (flags as the
// Enabled view, counts and timeouts as unsigned policy values, as the BadUsb settings bind them). The
// native layout is inferred from those callers, not known: after Enabled at offset 0, the fields follow in
// the order Equals names them, one 8-byte slot each as the other layout structs of this folder give them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KeyboardAuthorization
{
    public unsafe partial class Settings
    {
        public PolicyValuea0fc73cf EnableVirtualKeyboard => Field(p => new PolicyValuea0fc73cf(m_holder, &p->EnableVirtualKeyboard));
        public PolicyValuea211699a UsbDeviceAuthorizationMaxAttempts => Field(p => new PolicyValuea211699a(m_holder, &p->UsbDeviceAuthorizationMaxAttempts));
        public PolicyValuea211699a UsbDeviceAuthorizationTimeout => Field(p => new PolicyValuea211699a(m_holder, &p->UsbDeviceAuthorizationTimeout));
        public PolicyValuea0fc73cf EnableBarcodeAuthorization => Field(p => new PolicyValuea0fc73cf(m_holder, &p->EnableBarcodeAuthorization));

        private delegate T FieldView<T>(ksc_settings_compatibility.KeyboardAuthorization.Settings* native);

        private T Field<T>(FieldView<T> view)
        {
            T value = view((ksc_settings_compatibility.KeyboardAuthorization.Settings*)GetNativeValue());
            System.GC.KeepAlive(this);
            return value;
        }
    }
}

namespace ksc_settings_compatibility.KeyboardAuthorization
{
    public unsafe partial struct Settings
    {
        internal long Enabled;
        internal long EnableVirtualKeyboard;
        internal long UsbDeviceAuthorizationMaxAttempts;
        internal long UsbDeviceAuthorizationTimeout;
        internal long EnableBarcodeAuthorization;
    }
}
