// The typed GetValue of the holder structs in Details: each gives the pointer that its holder
// (m_value) holds, as the native record type that the struct converts to.
namespace NorveVia.Platform.NativeInterop.Details
{
    internal unsafe partial struct AxcPointerHolder
    {
        private global::NativeLayouts.types.NativeRecord10* GetValue()
        {
            return (global::NativeLayouts.types.NativeRecord10*)m_value.GetValue();
        }
    }

    internal unsafe partial struct AxnStructHandle
    {
        private global::NativeLayouts.types.NativeBlock036* GetValue()
        {
            return (global::NativeLayouts.types.NativeBlock036*)m_value.GetValue();
        }
    }

    internal unsafe partial struct AzePointerHolder
    {
        private global::NativeLayouts.types.NativeBlock016* GetValue()
        {
            return (global::NativeLayouts.types.NativeBlock016*)m_value.GetValue();
        }
    }

    internal unsafe partial struct AzfPointerHolder
    {
        private global::NativeLayouts.types.NativeBlock017* GetValue()
        {
            return (global::NativeLayouts.types.NativeBlock017*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructHandleBrowserPlugins
    {
        private global::NativeLayouts.types.Record110* GetValue()
        {
            return (global::NativeLayouts.types.Record110*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructHolderRef
    {
        private global::eka.types.StructValue* GetValue()
        {
            return (global::eka.types.StructValue*)m_value.GetValue();
        }
    }

    internal unsafe partial struct ConstStructHolderRef
    {
        private global::eka.types.ConstStructValue* GetValue()
        {
            return (global::eka.types.ConstStructValue*)m_value.GetValue();
        }
    }

    internal unsafe partial struct ValueStructHolderRef
    {
        private global::eka.types.HeldValue* GetValue()
        {
            return (global::eka.types.HeldValue*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructHandleDeu
    {
        private global::NativeLayouts.types.Record116* GetValue()
        {
            return (global::NativeLayouts.types.Record116*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructHandleDev
    {
        private global::NativeLayouts.types.NativeBlock001* GetValue()
        {
            return (global::NativeLayouts.types.NativeBlock001*)m_value.GetValue();
        }
    }

    internal unsafe partial struct BufferHolder
    {
        private global::NativeLayouts.types.NativeBlock012* GetValue()
        {
            return (global::NativeLayouts.types.NativeBlock012*)m_value.GetValue();
        }
    }

    internal unsafe partial struct DeqPointerHolder
    {
        private global::NativeLayouts.types.NativeRecord52* GetValue()
        {
            return (global::NativeLayouts.types.NativeRecord52*)m_value.GetValue();
        }
    }

    internal unsafe partial struct DerPointerHolder
    {
        private global::NativeLayouts.types.NativeRecord09* GetValue()
        {
            return (global::NativeLayouts.types.NativeRecord09*)m_value.GetValue();
        }
    }

    internal unsafe partial struct DescriptorHolder
    {
        private global::NativeLayouts.types.NativeRecord51* GetValue()
        {
            return (global::NativeLayouts.types.NativeRecord51*)m_value.GetValue();
        }
    }

    internal unsafe partial struct DetStructHandle
    {
        private global::NativeLayouts.types.NativeRecord30* GetValue()
        {
            return (global::NativeLayouts.types.NativeRecord30*)m_value.GetValue();
        }
    }

    internal unsafe partial struct DfrPointerHolder
    {
        private global::NativeLayouts.types.Record112* GetValue()
        {
            return (global::NativeLayouts.types.Record112*)m_value.GetValue();
        }
    }

    internal unsafe partial struct DfsPointerHolder
    {
        private global::NativeLayouts.types.NativeBlock127* GetValue()
        {
            return (global::NativeLayouts.types.NativeBlock127*)m_value.GetValue();
        }
    }

    internal unsafe partial struct ReadableStructHolder
    {
        private global::eka.types.ra* GetValue()
        {
            return (global::eka.types.ra*)m_value.GetValue();
        }
    }

    internal unsafe partial struct NativeStructBRef
    {
        private global::eka.types.NativeStructB* GetValue()
        {
            return (global::eka.types.NativeStructB*)m_value.GetValue();
        }
    }

    internal unsafe partial struct NativeStructARef
    {
        private global::eka.types.NativeStructA* GetValue()
        {
            return (global::eka.types.NativeStructA*)m_value.GetValue();
        }
    }

    internal unsafe partial struct ConvertibleStructHolder
    {
        private global::eka.types.asx* GetValue()
        {
            return (global::eka.types.asx*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructValueHandle
    {
        private global::eka.types.Record113* GetValue()
        {
            return (global::eka.types.Record113*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructHolderAut
    {
        private global::NativeLayouts.types.NativeRecord22* GetValue()
        {
            return (global::NativeLayouts.types.NativeRecord22*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructHolderAuq
    {
        private global::NativeLayouts.types.NativeRecord25* GetValue()
        {
            return (global::NativeLayouts.types.NativeRecord25*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructHandleValue
    {
        private global::NativeLayouts.types.NativeValue* GetValue()
        {
            return (global::NativeLayouts.types.NativeValue*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructHandleDeh
    {
        private global::NativeLayouts.types.NativeRecord68* GetValue()
        {
            return (global::NativeLayouts.types.NativeRecord68*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructHandleDei
    {
        private global::NativeLayouts.types.NativeRecord65* GetValue()
        {
            return (global::NativeLayouts.types.NativeRecord65*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructHandleDej
    {
        private global::NativeLayouts.types.NativeRecord67* GetValue()
        {
            return (global::NativeLayouts.types.NativeRecord67*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructHandleDek
    {
        private global::NativeLayouts.types.NativeRecord66* GetValue()
        {
            return (global::NativeLayouts.types.NativeRecord66*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructHandleAyc
    {
        private global::NativeLayouts.types.Record115* GetValue()
        {
            return (global::NativeLayouts.types.Record115*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructHandleActivityRecord
    {
        private global::NativeLayouts.types.NativeBlock010* GetValue()
        {
            return (global::NativeLayouts.types.NativeBlock010*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructHandleActivity
    {
        private global::NativeLayouts.types.NativeBlock011* GetValue()
        {
            return (global::NativeLayouts.types.NativeBlock011*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructHandle
    {
        private global::NativeLayouts.types.NativeBlock009* GetValue()
        {
            return (global::NativeLayouts.types.NativeBlock009*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructHandleAyd
    {
        private global::NativeLayouts.types.NativeBlock007* GetValue()
        {
            return (global::NativeLayouts.types.NativeBlock007*)m_value.GetValue();
        }
    }

    internal unsafe partial struct RecordHolder
    {
        private global::NativeLayouts.types.NativeBlock013* GetValue()
        {
            return (global::NativeLayouts.types.NativeBlock013*)m_value.GetValue();
        }
    }

    internal unsafe partial struct NativePointerHolder
    {
        private global::NativeLayouts.types.NativeRecord26* GetValue()
        {
            return (global::NativeLayouts.types.NativeRecord26*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructHolderDee
    {
        private global::NativeLayouts.types.NativeRecord24* GetValue()
        {
            return (global::NativeLayouts.types.NativeRecord24*)m_value.GetValue();
        }
    }

    internal unsafe partial struct StructHolderEe
    {
        private global::NativeLayouts.types.NativeRecord72* GetValue()
        {
            return (global::NativeLayouts.types.NativeRecord72*)m_value.GetValue();
        }
    }

    internal unsafe partial struct ErrorRecordHandle
    {
        private global::NativeRecord71* GetValue()
        {
            return (global::NativeRecord71*)m_value.GetValue();
        }
    }

    internal unsafe partial struct AvtRecordHandle
    {
        private global::NativeRecord06* GetValue()
        {
            return (global::NativeRecord06*)m_value.GetValue();
        }
    }

    internal unsafe partial struct AvsRecordHandle
    {
        private global::NativeRecord21* GetValue()
        {
            return (global::NativeRecord21*)m_value.GetValue();
        }
    }

    internal unsafe partial struct AvxRecordHandle
    {
        private global::NativeRecord64* GetValue()
        {
            return (global::NativeRecord64*)m_value.GetValue();
        }
    }

    internal unsafe partial struct DefinitionRecordHandle
    {
        private global::NativeRecord07* GetValue()
        {
            return (global::NativeRecord07*)m_value.GetValue();
        }
    }

    internal unsafe partial struct NativeValueHandle
    {
        private global::NativeLayouts.types.NativeBlock040* GetValue()
        {
            return (global::NativeLayouts.types.NativeBlock040*)m_value.GetValue();
        }
    }
}
