/*
 * Wraps a native message-box settings struct from the product platform, exposing its content URI
 * as a read-only string, its width and height as writable 16-bit values, a writable flag and an
 * embedded WindowDisplaySettings struct. Each accessor reads the native field in place through the
 * holder's pointer, and Equals compares all five in turn. UserSurveyData hands out instances of
 * this class that point into its own memory.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [NativeStructInfo(Id = 638662465u)]
    public partial class MessageBoxSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors use the id from the NativeStructInfo attribute, either
        /// wrapping a holder or pointing into memory owned by another holder.
        /// </summary>
        internal MessageBoxSettings(IStructHolder holder) : base(holder, 638662465u)
        {
        }

        internal unsafe MessageBoxSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 638662465u)
        {
        }

        protected unsafe MessageBoxSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected MessageBoxSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe product_platform.ipm.MessageBoxSettings* v()
        {
            return (product_platform.ipm.MessageBoxSettings*)m_holder.GetValue();
        }

        public unsafe string ContentUri
        {
            get
            {
                // Copies m_size characters from the native buffer into a new managed string; a
                // size of 0 yields an empty string, and the property has no setter.
                string result = new string((char*)((product_platform.ipm.MessageBoxSettings*)m_holder.GetValue())->@ContentUri.@m_buf, 0, (int)((product_platform.ipm.MessageBoxSettings*)m_holder.GetValue())->@ContentUri.@m_size);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe ushort Width
        {
            get
            {
                // Width and Height are unsigned 16-bit values, so they range from 0 to 65535 and
                // pass through with no conversion.
                ushort result = ((product_platform.ipm.MessageBoxSettings*)m_holder.GetValue())->@Width;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                ((product_platform.ipm.MessageBoxSettings*)m_holder.GetValue())->@Width = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe ushort Height
        {
            get
            {
                ushort result = ((product_platform.ipm.MessageBoxSettings*)m_holder.GetValue())->@Height;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                ((product_platform.ipm.MessageBoxSettings*)m_holder.GetValue())->@Height = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool Product
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any non-zero byte reads as true, and the setter stores 1 or 0.
                bool result = ((product_platform.ipm.MessageBoxSettings*)m_holder.GetValue())->@Product!=0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ((product_platform.ipm.MessageBoxSettings*)m_holder.GetValue())->@Product = (sbyte)(value?1:0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe WindowDisplaySettings WindowDisplaySettings
        {
            get
            {
                product_platform.ipm.MessageBoxSettings* _this = (product_platform.ipm.MessageBoxSettings*)m_holder.GetValue();
                // The returned wrapper shares m_holder and points at the embedded field, so writes
                // through it change this struct; there is no setter to replace the field.
                WindowDisplaySettings result = new WindowDisplaySettings(m_holder, (void*)&_this->@WindowDisplaySettings);
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            MessageBoxSettings? instance = obj as MessageBoxSettings;
            if (instance == null)
            {
                return false;
            }
            bool result;
            // ContentUri uses ordinal string equality and is checked first; && stops at the first
            // difference, so WindowDisplaySettings.Equals runs only when the other four values
            // match.
            if (ContentUri == instance.ContentUri && Width == instance.Width && Height == instance.Height && Product == instance.Product && WindowDisplaySettings.Equals(instance.WindowDisplaySettings))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both wrappers remain reachable until all native reads for the comparison have
            // finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

    }
}
