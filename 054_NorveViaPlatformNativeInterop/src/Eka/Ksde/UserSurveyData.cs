/*
 * Wraps a native ksde struct that embeds a MessageBoxSettings struct and exposes it as a managed
 * wrapper. Reading Data gives a view onto the embedded field under the same holder, so writes
 * through that view change this struct; assigning Data copies the whole native struct from the
 * given wrapper into the field. Equals delegates to MessageBoxSettings.Equals.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 2773718341u)]
    public class UserSurveyData : EkaStruct, IUnknownStruct
    {
        internal UserSurveyData(IStructHolder holder) : base(holder, 2773718341u)
        {
        }

        internal unsafe UserSurveyData(IStructHolder owner, void* pointer) : base(owner, pointer, 2773718341u)
        {
        }

        protected unsafe UserSurveyData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected UserSurveyData(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ksde.UserSurveyData* v()
        {
            return (ksde.UserSurveyData*)m_holder.GetValue();
        }

        public unsafe MessageBoxSettings Data
        {
            get
            {
                // The returned wrapper shares m_holder and points at the field's address, so it
                // stays tied to this struct's memory.
                ksde.UserSurveyData* _this = (ksde.UserSurveyData*)m_holder.GetValue();
                MessageBoxSettings result = new MessageBoxSettings(m_holder, &_this->@Data);
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                // The source's native pointer is read, then its struct is copied by assignment
                // into the field; a null value fails at the m_holder access.
                void* v_Data = value.m_holder.GetValue();
                ((ksde.UserSurveyData*)m_holder.GetValue())->@Data = *(product_platform.ipm.MessageBoxSettings*)v_Data;
                GC.KeepAlive(this);
                // Keeps the source wrapper alive until its native struct has been copied.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            UserSurveyData? instance = obj as UserSurveyData;
            if (instance == null)
            {
                return false;
            }
            // Both sides build fresh views of their embedded field just for this comparison.
            MessageBoxSettings vData = Data;
            bool result = vData.Equals(instance.Data);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

    }
}
