/*
 * Exposes a native I/O object as a readable, writable and seekable Stream, keeping the descriptor
 * obtained from Cv.ToIIO in m_io. Dispose(bool) releases that descriptor on both paths. It calls
 * the base Stream disposal in a finally block, so the base disposal runs even if the native
 * release throws. Setting Position is a Seek from the start of the stream.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka;

public unsafe partial class StreamIoAdapter : Stream
{
    public StreamIoAdapter(NativeLayouts.NativeBlock38* io)
    {
        m_io = Cv.ToIIO(io);
    }

    #region IDisposable Members

    private void Dispose()
    {
        GC.SuppressFinalize(this);
        DisposeUnderlayingObject();
    }
    #endregion

    public override bool CanRead
    {
        get
        {
            return true;
        }
    }

    public override bool CanSeek
    {
        get
        {
            return true;
        }
    }

    public override bool CanWrite
    {
        get
        {
            return true;
        }
    }

    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                // Within this class this resolves to the private parameterless Dispose, which
                // suppresses finalization and then releases the native descriptor.
                Dispose();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            try
            {
                DisposeUnderlayingObject();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    public override long Position
    {
        set
        {
            this.Seek(value, SeekOrigin.Begin);
        }
    }

    private NativeLayouts.IoDescriptor* m_io;
}
