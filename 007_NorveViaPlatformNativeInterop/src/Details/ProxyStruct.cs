using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Details
{ 
    internal unsafe partial struct NativeStructHandle1
    {
	/// <summary>
	/// The held native value, as the pointer type of this handle.
	/// </summary>
	unsafe public NativeBlock084* GetValue()
	{
		return (NativeBlock084*)m_value.GetValue();
	}

        /// <summary>
        /// Both the accessor and the implicit conversion below go through GetValue, so they always
        /// yield the same pointer.
        /// </summary>
        public NativeBlock084* value() => GetValue();

        /// <summary>
        /// The implicit conversion lets the handle be passed wherever a NativeBlock084 pointer is
        /// expected.
        /// </summary>
        public static implicit operator NativeBlock084*(NativeStructHandle1 val) => val.GetValue();

        /// <summary>
        /// Exposes the holder that backs the pointer. Callers that keep the raw pointer may need to
        /// keep this holder reachable too.
        /// </summary>
        public IStructHolder holder() => m_value;

        private IStructHolder m_value;
    }
}// Details

namespace NorveVia.Platform.NativeInterop.Details
{ 
    internal unsafe partial struct NativeStructHandle2
    {
	/// <summary>
	/// The held native value, as the pointer type of this handle.
	/// </summary>
	unsafe public NativeBlock095* GetValue()
	{
		return (NativeBlock095*)m_value.GetValue();
	}

        /// <summary>
        /// Same pattern as NativeStructHandle1, typed for NativeBlock095.
        /// </summary>
        public NativeBlock095* value() => GetValue();

        public static implicit operator NativeBlock095*(NativeStructHandle2 val) => val.GetValue();

        public IStructHolder holder() => m_value;

        private IStructHolder m_value;
    }
}// Details

namespace NorveVia.Platform.NativeInterop.Details
{ 
    internal unsafe partial struct NativeStructHandle3
    {
	/// <summary>
	/// The held native value, as the pointer type of this handle.
	/// </summary>
	unsafe public NativeBlock074* GetValue()
	{
		return (NativeBlock074*)m_value.GetValue();
	}

        /// <summary>
        /// Same pattern, typed for NativeBlock074.
        /// </summary>
        public NativeBlock074* value() => GetValue();

        public static implicit operator NativeBlock074*(NativeStructHandle3 val) => val.GetValue();

        public IStructHolder holder() => m_value;

        private IStructHolder m_value;
    }
}// Details

namespace NorveVia.Platform.NativeInterop.Details
{ 
    internal unsafe partial struct NativeStructHandle4
    {
	/// <summary>
	/// The held native value, as the pointer type of this handle.
	/// </summary>
	unsafe public NativeBlock060* GetValue()
	{
		return (NativeBlock060*)m_value.GetValue();
	}

        /// <summary>
        /// Same pattern, typed for NativeBlock060.
        /// </summary>
        public NativeBlock060* value() => GetValue();

        public static implicit operator NativeBlock060*(NativeStructHandle4 val) => val.GetValue();

        public IStructHolder holder() => m_value;

        private IStructHolder m_value;
    }
}// Details

namespace NorveVia.Platform.NativeInterop.Details
{ 
    internal unsafe partial struct NativeStructHandle5
    {
	/// <summary>
	/// The held native value, as the pointer type of this handle.
	/// </summary>
	unsafe public NativeBlock115* GetValue()
	{
		return (NativeBlock115*)m_value.GetValue();
	}

        /// <summary>
        /// Same pattern, typed for NativeBlock115.
        /// </summary>
        public NativeBlock115* value() => GetValue();

        public static implicit operator NativeBlock115*(NativeStructHandle5 val) => val.GetValue();

        public IStructHolder holder() => m_value;

        private IStructHolder m_value;
    }
}// Details

namespace NorveVia.Platform.NativeInterop.Details
{ 
    internal unsafe partial struct NativeStructHandle6
    {
	/// <summary>
	/// The held native value, as the pointer type of this handle.
	/// </summary>
	unsafe public NativeRecord20* GetValue()
	{
		return (NativeRecord20*)m_value.GetValue();
	}

        /// <summary>
        /// Same pattern, typed for NativeRecord20.
        /// </summary>
        public NativeRecord20* value() => GetValue();

        public static implicit operator NativeRecord20*(NativeStructHandle6 val) => val.GetValue();

        public IStructHolder holder() => m_value;

        private IStructHolder m_value;
    }
}// Details

namespace NorveVia.Platform.NativeInterop.Details
{ 
    internal unsafe partial struct NativeStructHandle7
    {
	/// <summary>
	/// The held native value, as the pointer type of this handle.
	/// </summary>
	unsafe public NativeRecord17* GetValue()
	{
		return (NativeRecord17*)m_value.GetValue();
	}

        /// <summary>
        /// Same pattern, typed for NativeRecord17.
        /// </summary>
        public NativeRecord17* value() => GetValue();

        public static implicit operator NativeRecord17*(NativeStructHandle7 val) => val.GetValue();

        public IStructHolder holder() => m_value;

        private IStructHolder m_value;
    }
}// Details

namespace NorveVia.Platform.NativeInterop.Details
{ 
    internal unsafe partial struct NativeStructHandle8
    {
	/// <summary>
	/// The held native value, as the pointer type of this handle.
	/// </summary>
	unsafe public NativeRecord28* GetValue()
	{
		return (NativeRecord28*)m_value.GetValue();
	}

        /// <summary>
        /// Same pattern, typed for NativeRecord28.
        /// </summary>
        public NativeRecord28* value() => GetValue();

        public static implicit operator NativeRecord28*(NativeStructHandle8 val) => val.GetValue();

        public IStructHolder holder() => m_value;

        private IStructHolder m_value;
    }
}// Details

namespace NorveVia.Platform.NativeInterop.Details
{ 
    internal unsafe partial struct NativeStructHandle9
    {
	/// <summary>
	/// The held native value, as the pointer type of this handle.
	/// </summary>
	unsafe public NativeRecord27* GetValue()
	{
		return (NativeRecord27*)m_value.GetValue();
	}

        /// <summary>
        /// Unlike the other handles, this one declares no implicit conversion and no holder
        /// accessor, so callers must use value() to get the pointer.
        /// </summary>
        public NativeRecord27* value() => GetValue();
        private IStructHolder m_value;
    }
}// Details
