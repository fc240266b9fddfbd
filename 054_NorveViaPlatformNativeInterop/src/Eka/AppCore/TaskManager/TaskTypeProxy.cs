using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;
using eka;
using eka.impl;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager
{
    /// <summary>
    /// <para>【中文解释】一个应用程序的组件。</para>
    /// <para>[Eng]A component of an application.</para>
    /// </summary>
    internal unsafe class TaskTypeProxy : BaseProxy, ITaskType
    {
        #region internal unsafe TaskTypeProxy(IObject* @object, IServiceLocator* serviceLocator)
        /// <summary>
        /// <para>【中文解释】构造函数。</para>
        /// <para>[Engl]Constructor</para>
        /// </summary>
        /// <param name="object">
        /// <para>【中文解释】原生对象的指针。</para>
        /// <para>[Engl]Pointer to the native object.</para>
        /// </param>
        /// <param name="serviceLocator">
        /// <para>【中文解释】原生服务定位器的指针。</para>
        /// <para>[Engl]Pointer to the native service locator.</para>
        /// </param>
        internal TaskTypeProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        #endregion
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskSettings global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.ITaskType.GetFactorySettings() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
