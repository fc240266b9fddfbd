/*
 * Declares four handle structs. Each converts implicitly to its own native record pointer through
 * GetValue(), and each returns its stored IStructHolder from holder(). The pairing does not follow
 * letter order: Deh gives NativeRecord68, Dei gives 65, Dej gives 67 and Dek gives 66.
 */
using System.Windows;
using NorveVia.Platform.NativeInterop;
namespace NorveVia.Platform.NativeInterop.Details
{
    unsafe internal partial struct StructHandleDeh

    {

        unsafe public static implicit operator NativeLayouts.types.NativeRecord68*(StructHandleDeh object_)
        {
            return object_.GetValue();
        }

        /// <summary>
        /// m_value is a reference, so every copy of this struct returns the same holder object.
        /// </summary>
        public IStructHolder holder()
        {
            return m_value;
        }
        private IStructHolder m_value;
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    unsafe internal partial struct StructHandleDei

    {

        unsafe public static implicit operator NativeLayouts.types.NativeRecord65*(StructHandleDei object_)
        {
            return object_.GetValue();
        }

        public IStructHolder holder()
        {
            return m_value;
        }
        private IStructHolder m_value;
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    unsafe internal partial struct StructHandleDej

    {

        unsafe public static implicit operator NativeLayouts.types.NativeRecord67*(StructHandleDej object_)
        {
            return object_.GetValue();
        }

        public IStructHolder holder()
        {
            return m_value;
        }
        private IStructHolder m_value;
    }
}
namespace NorveVia.Platform.NativeInterop.Details
{
    unsafe internal partial struct StructHandleDek

    {

        unsafe public static implicit operator NativeLayouts.types.NativeRecord66*(StructHandleDek object_)
        {
            return object_.GetValue();
        }

        public IStructHolder holder()
        {
            return m_value;
        }
        private IStructHolder m_value;
    }
}
