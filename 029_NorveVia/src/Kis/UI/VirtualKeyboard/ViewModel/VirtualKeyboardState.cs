/*
 * Holds the virtual keyboard's state: the layout handle, the NumLock flag and the modifier set.
 * KeyboardType and IsAltGrPresent change only when Layout is set, so both stay derived from the
 * current handle.
 */
using System;
using NorveVia.Kis.UI.Services.VirtualKeyboard;

namespace NorveVia.Kis.UI.VirtualKeyboard.ViewModel
{
    public class VirtualKeyboardState
    {
        private IntPtr _layout;
        public VirtualKeyboardState()
        {
            // Starts with no modifiers held; NumLock defaults to false.
            this.Modificators = Modificators.None;
        }

        public IntPtr Layout
        {
            get => this._layout;
            set
            {
                this._layout = value;
                // KeyboardType must be computed first, because IsAltGrPresent on the next line
                // reads it; only German and French layouts report AltGr.
                this.KeyboardType = GetKeyboardType(this._layout);
                this.IsAltGrPresent = this.KeyboardType == KeyboardType.German || this.KeyboardType == KeyboardType.French;
            }
        }

        public bool NumLock { get; set; }

        public Modificators Modificators { get; set; }

        public KeyboardType KeyboardType { get; private set; }

        public bool IsAltGrPresent { get; private set; }

        private static KeyboardType GetKeyboardType(IntPtr layout)
        {
            // Only the low 16 bits decide the type: a layout value of 66567 (65536 + 1031) masks
            // to 1031 and gives German.
            switch (layout.ToInt64() & 65535)
            {
                case 1031:
                case 2055:
                case 3079:
                case 4103:
                case 5127:
                    return KeyboardType.German;
                case 1036:
                case 2060:
                case 3084:
                case 4108:
                case 5132:
                case 6156:
                case 7180:
                case 9228:
                case 10252:
                case 11276:
                case 12300:
                case 13324:
                case 14348:
                    return KeyboardType.French;
                case 1041:
                    return KeyboardType.Japanese;
                // Any other low word, including zero, gives Unknown, which also leaves
                // IsAltGrPresent false.
                default:
                    return KeyboardType.Unknown;
            }
        }
    }
}
