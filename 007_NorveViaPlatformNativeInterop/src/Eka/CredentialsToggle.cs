using System;
using NorveVia.Platform.NativeInterop.Details;
using global::NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka
{
    /// <summary>
    /// C# proxy for a native task credentials value paired with an enabled flag
    /// </summary>
    public class CredentialsToggle
    {
        /// <summary>
        /// The pointer is wrapped with the holder so the field stays tied to the lifetime of the
        /// struct that owns it.
        /// </summary>
        internal unsafe CredentialsToggle(IStructHolder holder, OptionalCredentialsLayout* pointer)
        {
            m_holder = new StructHolderFieldReference(holder, pointer);
        }

        internal unsafe void* NativeValue
        {
            get
            {
                // The native address is resolved through the holder on each access rather than
                // stored.
                return V();
            }
        }
        /// <summary>
        /// Proxy for "enabled" refer to native developer documentation
        /// </summary>
        public unsafe bool Enabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // The enabled state is read through the native helper instead of by direct field
                // access.
                bool enabled = Module1.IsCredentialsEnabled(V());
                System.GC.KeepAlive(this);
                return enabled;
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                Module1.SetCredentialsEnabled(V(), value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Proxy for "value" refer to native developer documentation
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.Credentials Value
        {
            get
            {
                // Each read makes a new Credentials proxy that shares this holder, so it stays
                // valid only while that holder's native memory lives.
                global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.Credentials credentials = new AppCore.TaskManager.V2.Credentials(m_holder, (void*)Module1.GetCredentialsValue(V()));
                System.GC.KeepAlive(this);
                return credentials;
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// True if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            bool result;
            if (obj == null)
            {
                return false;
            }

            global::NorveVia.Platform.NativeInterop.Eka.CredentialsToggle other = obj as global::NorveVia.Platform.NativeInterop.Eka.CredentialsToggle;
            if (other == null)
            {
                return false;
            }

            // Equality needs both the same enabled state and equal credential values; a disabled
            // toggle still compares its value.
            if (Enabled == other.Enabled && Value.Equals(other.Value))
            {
                     result = true;
            }
            else
            {
                     result = false;
            }

            System.GC.KeepAlive(this);
            return result;

        }

        /// <summary>
        /// Resolves the current native address from the holder and casts it to the
        /// optional-credentials layout.
        /// </summary>
        private unsafe NativeLayouts.OptionalCredentialsLayout* V()
        {
            void* value = m_holder.GetValue();
            System.GC.KeepAlive(this);
            return (NativeLayouts.OptionalCredentialsLayout*)value;
        }

        private IStructHolder m_holder;
    }
}
