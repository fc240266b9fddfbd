/*
 * Wraps the native task settings record. ExcludedApplications gives a list view over a native
 * vector of 64-bit application ids. Equals compares both exclusion lists in order, then the
 * audio-termination flag and the control options.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor
{
    /// <summary>
    /// Параметры настройки задачи
    /// </summary>
    [NativeStructInfo(Id = 0xB3A40C36)]
    public partial class TaskSettings : EkaStruct, IUnknownStruct
    {
        internal TaskSettings(IStructHolder holder) : base(holder, 0xB3A40C36)
        {
        }

        unsafe internal TaskSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 0xB3A40C36)
        {
        }

        unsafe protected TaskSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected TaskSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        unsafe internal app_ctrl.avstream_monitor.TaskSettings* ToNativePointer()
        {
            return (app_ctrl.avstream_monitor.TaskSettings*)GetNativeValue();
        }

        /// <summary>
        /// Exluded applications
        /// </summary>
		public unsafe IList<ulong> ExcludedApplications
		{
			get
			{
				// The vector sits at the struct's base address. The wrapper gets a field reference
				// that carries this object's holder, so the list stays tied to the same owner. A
				// fresh wrapper is built on each get.
				void* nativeValue = GetNativeValue();
				UInt64VectorWrapper result = new UInt64VectorWrapper(new StructHolderFieldReference(m_holder, nativeValue));
				GC.KeepAlive(this);
				return result;
			}
		}
		/// <summary>
		/// Returns false for null or a non-TaskSettings argument; otherwise it checks the fields in
		/// order and stops at the first mismatch.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				TaskSettings taskSettings = obj as TaskSettings;
				if (taskSettings == null)
				{
					result = false;
				}
				else
				{
					result = false;
					IList<ulong> excludedApplications = taskSettings.ExcludedApplications;
					// SequenceEqual requires equal length and equal elements in the same order.
					// For example, {5, 7} and {7, 5} differ, and two empty lists match.
					bool flag = ExcludedApplications.SequenceEqual(excludedApplications);
					if (flag)
					{
						IList<ulong> excludedApplicationsForAudio = taskSettings.ExcludedApplicationsForAudio;
						bool flag2 = ExcludedApplicationsForAudio.SequenceEqual(excludedApplicationsForAudio) && TerminateAudioStreamsWithVideo == taskSettings.TerminateAudioStreamsWithVideo && ControlOptions == taskSettings.ControlOptions;
						if (flag2)
						{
							result = true;
						}
					}
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
				}
			}
			return result;
		}
	}
}
