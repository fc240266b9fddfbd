/*
 * Wraps two task balloons as managed views of native structures: a task state change and a task
 * execution failure. Both identify the task by TaskId and SessionId and differ only in the third
 * field compared by Equals, State for one and ErrorCode for the other. Each class is bound to the
 * type id in its NativeStructInfo attribute, which its internal constructors pass to EkaStruct.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

using Stringable = System.IntPtr;
using Buffer = System.IntPtr;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Toolkit;
using NorveVia.Platform.NativeInterop.Eka.Types;

using NorveVia.UI.Framework.Eka.NativeClasses;
using NorveVia.UI.Framework.Eka.NativeStructs;

using NorveVia.Platform.NativeInterop.Eka.Types.List;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.TaskState
{
	[NativeStructInfo ( Id = 696088123 )]
	public partial class TaskStateChangedBalloon : EkaStruct, IUnknownStruct
	{
		internal TaskStateChangedBalloon ( IStructHolder holder ) : base ( holder, 696088123 ) { }

		internal unsafe TaskStateChangedBalloon ( IStructHolder owner, void* pointer ) : base ( owner, pointer, 696088123 ) {}

		
		protected unsafe TaskStateChangedBalloon ( IStructHolder owner, void* pointer, uint id ) : base ( owner, pointer, id ) {}
		
		protected TaskStateChangedBalloon ( IStructHolder holder, uint id) : base ( holder, id) {}

		internal unsafe bl.balloons.task_state.TaskStateChangedBalloon * GetNativePointer () { return ( bl.balloons.task_state.TaskStateChangedBalloon * ) GetNativeValue (); }



		[return: MarshalAs ( UnmanagedType.U1 )]
		public override bool Equals(Object obj)
		{
			if ( null == obj )
				return false ;
			// Because as is used, a subclass instance passes this check and is compared on these
			// three fields only.
			var casted = obj as TaskStateChangedBalloon ;
			if ( casted == null )
				return false ;
				
			bool ret ;
			var other = casted ;
			// Equality needs TaskId, SessionId and State to match. Two state changes for the same
			// task and session but with different states are unequal.
			if ((this.TaskId == other. TaskId && this.SessionId == other. SessionId && this.State == other. State ) == true)
				ret = true ;
			else
				ret = false ;
			GC. KeepAlive ( this ) ;
			GC. KeepAlive ( obj ) ;
			GC. KeepAlive ( this ) ;
			return ret ;
		}

	}
	
	[NativeStructInfo ( Id = 902365069 )]
	public partial class TaskExecutionFailedBalloon : EkaStruct, IUnknownStruct
	{
		internal TaskExecutionFailedBalloon ( IStructHolder holder ) : base ( holder, 902365069 ) { }

		internal unsafe TaskExecutionFailedBalloon ( IStructHolder owner, void* pointer ) : base ( owner, pointer, 902365069 ) {}

		
		protected unsafe TaskExecutionFailedBalloon ( IStructHolder owner, void* pointer, uint id ) : base ( owner, pointer, id ) {}
		
		protected TaskExecutionFailedBalloon ( IStructHolder holder, uint id) : base ( holder, id) {}

		internal unsafe bl.balloons.task_state.TaskExecutionFailedBalloon * GetNativePointer () { return ( bl.balloons.task_state.TaskExecutionFailedBalloon * ) GetNativeValue (); }



		[return: MarshalAs ( UnmanagedType.U1 )]
		public override bool Equals(Object obj)
		{
			if ( null == obj )
				return false ;
			var casted = obj as TaskExecutionFailedBalloon ;
			if ( casted == null )
				return false ;
				
			bool ret ;
			var other = casted ;
			// ErrorCode takes the place of State here. Two failures of the same task in the same
			// session differ when their error codes differ.
			if ((this.TaskId == other. TaskId && this.SessionId == other. SessionId && this.ErrorCode == other. ErrorCode ) == true)
				ret = true ;
			else
				ret = false ;
			GC. KeepAlive ( this ) ;
			GC. KeepAlive ( obj ) ;
			GC. KeepAlive ( this ) ;
			return ret ;
		}
	}

}
