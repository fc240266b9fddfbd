/*
 * Exposes five read-only strings from a native message-template settings struct. The strings are
 * laid out as consecutive 32-byte slots at offsets 0, 32, 64, 96 and 128. Each getter copies its
 * slot into a new managed string through Module1.arzf, so callers cannot change native memory
 * through these properties. Equals compares all five strings by value and stops at the first one
 * that differs.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Diag;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc
{
    [NativeStructInfo(Id = 0xf0cef97c)]
    public class MessageTemplateSettings : EkaStruct, IUnknownStruct
    {
        internal MessageTemplateSettings(IStructHolder owner) : base(owner, 0xf0cef97cu)
        {
        }

        internal unsafe MessageTemplateSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 0xf0cef97cu)
        {
        }

        protected unsafe MessageTemplateSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected MessageTemplateSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the holder's pointer typed as the native struct for internal callers, with no
        /// check or copy.
        /// </summary>
        internal unsafe traffic_processing.product_features.wc.MessageTemplateSettings* v()
        {
            try
            {
                return (traffic_processing.product_features.wc.MessageTemplateSettings*)m_holder.GetValue();
            }
            finally { }
        }

        public unsafe string WarningMessageTemplate
        {
            get
            {
                // This is slot 0, and the offsets advance by 32, so slot n starts at 32 × n; for
                // example, ComplaintSubject, the fifth slot, starts at 4 × 32 = 128.
                string result = new string(Module1.arzf((eka.types.bn*)m_holder.GetValue()));
                // Keeps this wrapper reachable until the native string has been copied, so the
                // memory cannot be released mid-read.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string DenyRequestMessageTemplate
        {
            get
            {
                string result = new string(Module1.arzf((eka.types.bn*)((byte*)m_holder.GetValue() + 32)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string ComplaintMessageTemplate
        {
            get
            {
                string result = new string(Module1.arzf((eka.types.bn*)((byte*)m_holder.GetValue() + 64)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string ComplaintRecipient
        {
            get
            {
                string result = new string(Module1.arzf((eka.types.bn*)((byte*)m_holder.GetValue() + 96)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string ComplaintSubject
        {
            get
            {
                string result = new string(Module1.arzf((eka.types.bn*)((byte*)m_holder.GetValue() + 128)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        /// <summary>
        /// Check that object is equal to this object.
        ///  If this function returns true than values in both objects is the same.
        /// </summary>
        /// <param name="obj">The object that have to be compared. </param>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            bool result;

            if (obj == null)
            {
                result = false;
            }
            else
            {
                // `as` returns null for an unrelated type, which is then reported as unequal
                // rather than throwing.
                MessageTemplateSettings messageTemplateSettings = obj as MessageTemplateSettings;

                if (messageTemplateSettings == null)
                {
                    result = false;
                }
                else
                {
                    // Strings compare with ==, which is ordinal and case-sensitive. Every getter
                    // on both sides copies its native string again, so one call can build up to
                    // ten managed strings.
                    if (WarningMessageTemplate == messageTemplateSettings.WarningMessageTemplate && DenyRequestMessageTemplate == messageTemplateSettings.DenyRequestMessageTemplate && ComplaintMessageTemplate == messageTemplateSettings.ComplaintMessageTemplate && ComplaintRecipient == messageTemplateSettings.ComplaintRecipient && ComplaintSubject == messageTemplateSettings.ComplaintSubject)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            // Keeps both objects alive until all the string copies above are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
