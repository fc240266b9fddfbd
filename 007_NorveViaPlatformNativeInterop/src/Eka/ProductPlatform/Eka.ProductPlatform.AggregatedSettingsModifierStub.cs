/*
 * Lets native code ask a managed IAggregatedSettingsModifier to edit task configurations and
 * report completed update requests, in a regular form and a Prague ad-hoc form. The two update
 * callbacks convert the native configuration to a managed copy, let the handler change it by ref,
 * and write it back into the same native structure. The two completion callbacks pass the request
 * id, result and new revision straight through. Every callback maps the handler's bool to 0 (true)
 * or 1 (false).
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public unsafe partial class Module
    {
        /// <summary>
        /// Every callback below reads the handler set here through the stub's GCHandle.
        /// </summary>
        internal static unsafe void SetObject_AggregatedSettingsModifierCallback(AggregatedSettingsModifierStub* impl, IAggregatedSettingsModifier @object)
        {
            var gch = (GCHandle)new IntPtr(impl->_Object);
            gch.Target = @object;
        }

        /// <summary>
        /// configuration is both input and output: its native contents are read before the handler
        /// runs and overwritten after it returns.
        /// </summary>
        internal static unsafe Int32 UpdateTaskConfiguration_AggregatedSettingsModifierCallback(AggregatedSettingsModifierStub* impl, UInt32 requestId, UInt32 options, app_core.task_manager.v2.TaskConfiguration* configuration)
        {
            var internalConfiguration = default(AppCore.TaskManager.V2.TaskConfiguration);
            // Tracks whether the managed copy still holds unmanaged resources that the finally
            // block must release.
            var pendingDispose = false;
            var obj = (IAggregatedSettingsModifier)((GCHandle)new IntPtr(impl->_Object)).Target;
            if (obj == null) return 1;

            try
            {
                // The conversion allocates unmanaged resources, so the flag is raised right after
                // it succeeds.
                internalConfiguration = Module.TaskConfiguration_From_App_Core_Task_Manager_V2_TaskConfiguration(configuration);
                pendingDispose = true;
                // ReSharper disable once RedundantNameQualifier
                var result = obj.UpdateTaskConfiguration(requestId, options, ref internalConfiguration)
                    ? (eka.result_code.RtlSuccessCode) (0)
                    : (eka.result_code.RtlSuccessCode) (1);
                // The flag is cleared before the explicit dispose, so finally does not dispose a
                // second time. This also holds if the write-back below throws.
                pendingDispose = false;
                internalConfiguration.DisposeUnmanagedResources();
                // The write-back runs whether the handler answered true or false. For example, a
                // true reply writes the changes back and returns 0.
                Module.TaskConfiguration_From_NorveVia_Platform_NativeInterop_Eka_AppCore_TaskManager_V2_TaskConfiguration(internalConfiguration, configuration); 
                return (Int32)result;
            }
            catch (System.Exception exc)
            {
                // If the handler throws, native code gets this fixed code and the native
                // configuration is not rewritten.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                return unchecked((Int32)0x80000072);
            }
            finally
            {
                // Reached with the flag still set only when an exception hit after conversion, so
                // the managed copy is disposed exactly once.
                if (pendingDispose) internalConfiguration.DisposeUnmanagedResources();
            }
        }
        
        /// <summary>
        /// Reports a finished update request. requestId, the native result and newRevision reach
        /// the handler unchanged.
        /// </summary>
        internal static unsafe Int32 ConfigurationUpdateRequestCompleted_AggregatedSettingsModifierCallback(AggregatedSettingsModifierStub* impl, UInt32 requestId, Int32 result, UInt32 newRevision)
        {
            var obj = (IAggregatedSettingsModifier)((GCHandle)new IntPtr(impl->_Object)).Target;
            if (obj == null) return 1;

            eka.result_code.RtlSuccessCode retResult;
            try
            {
				retResult = obj.ConfigurationUpdateRequestCompleted(requestId, result, newRevision) ? (eka.result_code.RtlSuccessCode)(0) : (eka.result_code.RtlSuccessCode)(1);
            }
            catch (System.Exception exc)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                return unchecked((Int32)0x80000072);
            }

            return (Int32)retResult;
        }

        
        /// <summary>
        /// Prague ad-hoc variant of the update callback. It uses the same convert, edit, dispose
        /// and write-back sequence and pendingDispose rules, but with PragueStructureWrapper and no
        /// options argument.
        /// </summary>
        internal static unsafe Int32 UpdateTaskConfiguration_PragueAdHoc_AggregatedSettingsModifierCallback(AggregatedSettingsModifierStub* impl, UInt32 requestId, app_core.task_manager.v2.PragueStructureWrapper* configuration)
        {
            var internalConfiguration = default(AppCore.TaskManager.V2.PragueStructureWrapper);
            var pendingDispose = false;
            var obj = (IAggregatedSettingsModifier)((GCHandle)new IntPtr(impl->_Object)).Target;
            if (obj == null) return 1;

            try
            {
                // The conversion is done by UnmanagedTypeConverter instead of the Module helpers
                // used above, and the flag is raised right after it succeeds.
                internalConfiguration = UnmanagedTypeConverter.PragueStructureWrapper(configuration);
                pendingDispose = true;
                // ReSharper disable once RedundantNameQualifier
                var result = obj.UpdateTaskConfiguration_PragueAdHoc(requestId, ref internalConfiguration)
                    ? (eka.result_code.RtlSuccessCode) (0)
                    : (eka.result_code.RtlSuccessCode) (1);
                pendingDispose = false;
                internalConfiguration.DisposeUnmanagedResources();
                // Copies the edited wrapper back into the native structure after its unmanaged
                // resources are released, using the overload that takes a destination pointer.
                UnmanagedTypeConverter.PragueStructureWrapper(internalConfiguration, configuration); 
                return (Int32)result;
            }
            catch (System.Exception exc)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                return unchecked((Int32)0x80000072);
            }
            finally
            {
                if (pendingDispose) internalConfiguration.DisposeUnmanagedResources();
            }
        }
        
        /// <summary>
        /// Prague ad-hoc counterpart of ConfigurationUpdateRequestCompleted, with the same
        /// pass-through arguments and 0/1 mapping.
        /// </summary>
        internal static unsafe Int32 ConfigurationUpdateRequestCompleted_PragueAdHoc_AggregatedSettingsModifierCallback(AggregatedSettingsModifierStub* impl, UInt32 requestId, Int32 result, UInt32 newRevision)
        {
            var obj = (IAggregatedSettingsModifier)((GCHandle)new IntPtr(impl->_Object)).Target;
            if (obj == null) return 1;

            eka.result_code.RtlSuccessCode retResult;
            try
            {
				retResult = obj.ConfigurationUpdateRequestCompleted_PragueAdHoc(requestId, result, newRevision) ? (eka.result_code.RtlSuccessCode)(0) : (eka.result_code.RtlSuccessCode)(1);
            }
            catch (System.Exception exc)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
                return unchecked((Int32)0x80000072);
            }

            return (Int32)retResult;
        }
    }
}
