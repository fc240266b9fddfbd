/*
 * Wraps the native data for a balloon about disabled tasks, bound to type id 1426566211, and bases
 * equality on the single field DisabledTasksMaxSeverity. The type sits directly in the Bl
 * namespace, and its native layout is bl.TasksDisabledBalloonData rather than a layout under
 * bl.balloons.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

using Stringable = System.IntPtr;
using Buffer = System.IntPtr;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Toolkit;
using NorveVia.Platform.NativeInterop.Eka.Types;

using NorveVia.UI.Framework.Eka. NativeClasses;
using NorveVia.UI.Framework.Eka. NativeStructs;

using NorveVia.Platform.NativeInterop.Eka.Types. List;

namespace NorveVia.Platform.NativeInterop.Eka. Bl
{
	
	[NativeStructInfo ( Id = 1426566211 )]
	public partial class TasksDisabledBalloonData : EkaStruct , IUnknownStruct
	{
		internal TasksDisabledBalloonData ( IStructHolder holder ) : base ( holder, 1426566211 ) { }

		internal unsafe TasksDisabledBalloonData ( IStructHolder owner, void* pointer ) : base ( owner, pointer, 1426566211 ) {}

		
		protected unsafe TasksDisabledBalloonData ( IStructHolder owner, void* pointer, uint id ) : base ( owner, pointer, id ) {}
		
		protected TasksDisabledBalloonData ( IStructHolder holder, uint id) : base ( holder, id) {}

		internal unsafe bl.TasksDisabledBalloonData * GetNativePointer () { return ( bl.TasksDisabledBalloonData * ) GetNativeValue (); }



      [return: MarshalAs ( UnmanagedType.U1 )]
      public override bool Equals ( Object obj )
      {
         if ( null == obj )
             return false ;
         var casted = obj as TasksDisabledBalloonData ;
         if ( casted == null )
             return false ;

         bool ret ;
         var other = casted ;
         // Two instances with the same DisabledTasksMaxSeverity are equal whatever else their
         // native structures hold.
         if ( this .DisabledTasksMaxSeverity == other. DisabledTasksMaxSeverity )
             ret = true ;
         else
             ret = false ;

         // Keeps both objects reachable until the property reads above have finished.
         GC.KeepAlive ( this ) ;
         GC.KeepAlive ( obj ) ;
         GC.KeepAlive ( this ) ;

         return ret ;
      }
	}
	
}
