using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// The rest of the fixed-size byte field view (054 Details/ByteVectorWrapper.cs): its size is the
    /// field's, so clearing is not supported, as adding and removing are not.
    /// </summary>
    public partial class FieldByteBuffer
    {
        public virtual void Clear()
        {
            throw new NotSupportedException();
        }
    }
}
