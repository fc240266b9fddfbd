/*
 * Wraps the native safe-banking task settings: a list of per-user task settings plus global
 * switches such as vulnerability scanning, certificate checks, virtual keyboard, DNS and
 * credentials protection. The user list is exposed through a list wrapper bound to this wrapper's
 * holder and native address. Equality compares that list first and then each switch.
 */
using System;
using System.Linq;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking
{
    [NativeStructInfo(Id = 1477998482u)]
    public partial class TaskSettings : EkaStruct, IUnknownStruct
    {
        internal TaskSettings(IStructHolder holder)
            : base(holder, 1477998482u)
        {
        }

        internal unsafe TaskSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1477998482u)
        {
        }

        protected unsafe TaskSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected TaskSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe safe_banking.TaskSettings* GetTaskSettingsPointer()
        {
            return (safe_banking.TaskSettings*)GetNativeValue();
        }

        public unsafe global::System.Collections.Generic.IList<UserTaskSettings> UserTaskSettings
        {
            get
            {
                void* nativeValue = GetNativeValue();
                // A fresh UserTaskSettingsList is built on every get over the same holder. Two
                // gets are never the same reference, so compare contents instead.
                UserTaskSettingsList result = new UserTaskSettingsList(new StructHolderFieldReference(m_holder, nativeValue));
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            TaskSettings taskSettings = obj as TaskSettings;
            if (taskSettings == null)
            {
                return false;
            }

            bool result;
            // SequenceEqual compares each UserTaskSettings in order using its Equals, and any
            // mismatch there skips the nine member checks that follow. When the lists are equal,
            // the first differing member ends the chain.
            if (((((((((UserTaskSettings.SequenceEqual(taskSettings.UserTaskSettings) && UseVulnerabilityScanner == taskSettings.UseVulnerabilityScanner) && UseCertificateCheck == taskSettings.UseCertificateCheck) && UseVirtualKeyBoard == taskSettings.UseVirtualKeyBoard) && UseDnsProtection == taskSettings.UseDnsProtection) && UseCredentialsProtection == taskSettings.UseCredentialsProtection) && AllowSafeNavigateForPostRequests == taskSettings.AllowSafeNavigateForPostRequests) && AllowProcessingOfNotModifiedResponse == taskSettings.AllowProcessingOfNotModifiedResponse) && AllowProtectionOfRunningBrowsers == taskSettings.AllowProtectionOfRunningBrowsers) && EnableHipsContainer == taskSettings.EnableHipsContainer)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers reachable until the list walk and member reads are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
