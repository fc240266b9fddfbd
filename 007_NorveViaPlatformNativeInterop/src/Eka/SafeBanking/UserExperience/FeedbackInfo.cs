/*
 * Wraps a native user-feedback record holding the user pid, a description, a malfunction symptom,
 * a URL and a rating. UserPid is read and written as a raw 64-bit value straight through the
 * native address. Equality compares all five members in order.
 */
using System;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience
{
    [NativeStructInfo(Id = 703506931u)]
    public partial class FeedbackInfo : EkaStruct, IUnknownStruct
    {
        internal FeedbackInfo(IStructHolder holder)
            : base(holder, 703506931u)
        {
        }

        internal unsafe FeedbackInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 703506931u)
        {
        }

        protected unsafe FeedbackInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected FeedbackInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe safe_banking.user_experience.FeedbackInfo* GetFeedbackInfoPointer()
        {
            return (safe_banking.user_experience.FeedbackInfo*)GetNativeValue();
        }

        public unsafe long UserPid
        {
            get
            {
                // Reads eight bytes at the native address with no conversion, so the value is
                // whatever was last stored there.
                long result = *(long*)GetNativeValue();
                global::System.GC.KeepAlive(this);
                return result;
            }

            set
            {
                *(long*)GetNativeValue() = value;
                // KeepAlive after the write keeps the wrapper reachable until the store into
                // native memory has completed.
                global::System.GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            FeedbackInfo feedbackInfo = obj as FeedbackInfo;
            if (feedbackInfo == null)
            {
                return false;
            }

            bool result;
            // Url goes through its own Equals, while the other four members use ==. The chain
            // stops at the first mismatch, so differing UserPid values end it at once.
            if ((((UserPid == feedbackInfo.UserPid && UserDescription == feedbackInfo.UserDescription) && MalfunctionSymptom == feedbackInfo.MalfunctionSymptom) && Url.Equals(feedbackInfo.Url)) && FeedbackRating == feedbackInfo.FeedbackRating)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Both wrappers stay reachable until all five member reads are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
