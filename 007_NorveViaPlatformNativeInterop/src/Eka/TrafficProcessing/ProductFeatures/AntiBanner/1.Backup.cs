using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
	[NativeStructInfo(Id = 889307485u)]
	public partial class DraftBackupTaskInfo : EkaStruct, IUnknownStruct
	{
		internal unsafe backup.DraftBackupTaskInfo* NativePointer()
		{
			return (backup.DraftBackupTaskInfo*)GetNativeValue();
		}

		internal DraftBackupTaskInfo(IStructHolder holder)
			: base(holder, 889307485u)
		{
		}

		internal unsafe DraftBackupTaskInfo(IStructHolder owner, void* pointer)
			: base(owner, pointer, 889307485u)
		{
		}

		protected unsafe DraftBackupTaskInfo(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected DraftBackupTaskInfo(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		public unsafe string DraftId
		{
			get
			{
				string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// The pattern match rejects both null and other types. Derived types still pass the
			// check.
			if (!(obj is DraftBackupTaskInfo draftBackupTaskInfo))
			{
				return false;
			}
			bool result;
			// The string fields are compared ordinally. Numeric and enum fields use ==. The first
			// mismatch stops the remaining native reads.
			if (DraftId == draftBackupTaskInfo.DraftId && ProfileName == draftBackupTaskInfo.ProfileName && TaskName == draftBackupTaskInfo.TaskName && TaskOwnerSid == draftBackupTaskInfo.TaskOwnerSid && StepId == draftBackupTaskInfo.StepId && TotalFilesCount == draftBackupTaskInfo.TotalFilesCount && TotalFilesSize == draftBackupTaskInfo.TotalFilesSize && StorageType == draftBackupTaskInfo.StorageType && StorageRootFolder == draftBackupTaskInfo.StorageRootFolder && StorageName == draftBackupTaskInfo.StorageName && StorageId == draftBackupTaskInfo.StorageId && LastEditTime == draftBackupTaskInfo.LastEditTime && ScheduleMode == draftBackupTaskInfo.ScheduleMode)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 1641447469u)]
	public partial class DraftBackupTask : EkaStruct, IUnknownStruct
	{
		internal unsafe backup.DraftBackupTask* NativePointer()
		{
			return (backup.DraftBackupTask*)GetNativeValue();
		}

		internal DraftBackupTask(IStructHolder holder)
			: base(holder, 1641447469u)
		{
		}

		internal unsafe DraftBackupTask(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1641447469u)
		{
		}

		protected unsafe DraftBackupTask(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected DraftBackupTask(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		public unsafe DraftBackupTaskInfo Info
		{
			get
			{
				// The returned Info wrapper shares this holder and points into this struct's
				// memory. Edits through it change this task.
				backup.DraftBackupTask* nativeValue = (backup.DraftBackupTask*)GetNativeValue();
				DraftBackupTaskInfo result = new DraftBackupTaskInfo(m_holder, nativeValue);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// value must not be null, because its native pointer is read before anything else.
				void* nativeValue = value.NativeValue;
				// The native info is copied into this struct, so value can be discarded afterwards
				// without affecting this task.
				Module1.CopyDraftBackupTaskInfo((backup.DraftBackupTaskInfo*)GetNativeValue(), (backup.DraftBackupTaskInfo*)nativeValue);
				GC.KeepAlive(this);
				// value stays alive until the native copy has read its memory.
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			DraftBackupTask draftBackupTask = obj as DraftBackupTask;
			if (draftBackupTask == null)
			{
				return false;
			}
			// Info builds a new view on each access, so it is read once here.
			DraftBackupTaskInfo draftBackupTaskInfo = Info;
			bool result;
			// The password, category, folder and exclusion lists are compared in order. Account
			// and password strings are compared ordinally.
			if (draftBackupTaskInfo.Equals(draftBackupTask.Info) && StorageUsername == draftBackupTask.StorageUsername && StoragePassword.SequenceEqual(draftBackupTask.StoragePassword) && UseSystemFiles == draftBackupTask.UseSystemFiles && UseHiddenFiles == draftBackupTask.UseHiddenFiles && SelectedCategories.SequenceEqual(draftBackupTask.SelectedCategories) && SelectedFolders.SequenceEqual(draftBackupTask.SelectedFolders) && ExcludedFiles.SequenceEqual(draftBackupTask.ExcludedFiles) && TaskAutoRunEnable == draftBackupTask.TaskAutoRunEnable && UserAccount == draftBackupTask.UserAccount && UserPassword == draftBackupTask.UserPassword && DayOfWeek == draftBackupTask.DayOfWeek && TimeOfDay == draftBackupTask.TimeOfDay && RunIfSkipped == draftBackupTask.RunIfSkipped && AutoRunOnStorageConnection == draftBackupTask.AutoRunOnStorageConnection && CopyRestoreUtility == draftBackupTask.CopyRestoreUtility && BackupPassword == draftBackupTask.BackupPassword && HistoryDepth == draftBackupTask.HistoryDepth && HistoryDays == draftBackupTask.HistoryDays)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
