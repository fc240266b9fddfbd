using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Backup.OneshotBackupTask
{
    // The records of the one-shot (cloud) backup task that IBackupTaskController and IBackupTaskFactory
    // (Facade/HdhmTask/BackupTask.cs) hand over and that the drive health monitor's backup views read.
    // The code gives no struct id for them, so they are views over records that the native task gives
    // (or a list of them holds) only. The native layouts give no offsets: the layout is inferred from the
    // callers, fields in the order the code names them; a native text takes 32 bytes, a count or size 8,
    // an optional size a has-value byte and its value 8 bytes further.

    /// <summary>
    /// How far the task got: bytes and files done, and bytes and files in all.
    /// </summary>
    public class BackupTaskStatistics : EkaStruct, IUnknownStruct
    {
        internal unsafe BackupTaskStatistics(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0)
        {
        }

        public ulong ProcessedSize => Read(0);

        public ulong ProcessedFiles => Read(8);

        public ulong TotalSize => Read(16);

        public ulong TotalFiles => Read(24);

        /// <summary>
        /// The ids of the items that failed (the ids IBackupTaskController.GetFailedItemsData takes): a
        /// native vector after the four counts (offset inferred).
        /// </summary>
        public unsafe IList<ulong> FailedItems
        {
            get
            {
                IList<ulong> result = new UInt64VectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 32));
                GC.KeepAlive(this);
                return result;
            }
        }

        private ulong Read(ulong offset)
        {
            ulong result = m_holder.Read<ulong>(offset, 8);
            GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>
    /// The backup that the task made: its name and the address where the user finds it.
    /// </summary>
    public class BackupDescription : EkaStruct, IUnknownStruct
    {
        internal unsafe BackupDescription(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0)
        {
        }

        public string Name
        {
            get { string result = m_holder.GetString(0, 32, 0); GC.KeepAlive(this); return result; }
        }

        public string Uri
        {
            get { string result = m_holder.GetString(32, 32, 1); GC.KeepAlive(this); return result; }
        }
    }

    /// <summary>
    /// One path that the task backs up: its id (as BackupStarted and BackupCompleted report it), the
    /// folder it goes to, and how many files and bytes it holds.
    /// </summary>
    public class BackupItem : EkaStruct, IUnknownStruct
    {
        internal unsafe BackupItem(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0)
        {
        }

        public string Path
        {
            get { string result = m_holder.GetString(0, 32, 0); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 0, 32); GC.KeepAlive(this); }
        }

        public ulong Id
        {
            get { ulong result = m_holder.Read<ulong>(32, 8); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 32, 8); GC.KeepAlive(this); }
        }

        public string BackupPath
        {
            get { string result = m_holder.GetString(40, 32, 2); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 40, 32); GC.KeepAlive(this); }
        }

        public ulong FilesCount
        {
            get { ulong result = m_holder.Read<ulong>(72, 8); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 72, 8); GC.KeepAlive(this); }
        }

        public ulong TotalSize
        {
            get { ulong result = m_holder.Read<ulong>(80, 8); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 80, 8); GC.KeepAlive(this); }
        }
    }

    /// <summary>
    /// A path that the task could not back up, and its size where the task knows it.
    /// </summary>
    public class FailedBackupItemData : EkaStruct, IUnknownStruct
    {
        internal unsafe FailedBackupItemData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0)
        {
        }

        public string Path
        {
            get { string result = m_holder.GetString(0, 32, 0); GC.KeepAlive(this); return result; }
        }

        public ulong? Size
        {
            get
            {
                ulong? result = m_holder.Read<byte>(32, 1) != 0 ? m_holder.Read<ulong>(40, 8) : null;
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
