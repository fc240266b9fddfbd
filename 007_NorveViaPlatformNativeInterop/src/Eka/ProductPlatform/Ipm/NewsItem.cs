/*
 * Wraps a native news item that extends RepeatableItem with a severity, texts, a content URI, a
 * creation date and two display flags. Equals checks the base fields and Severity first, then the
 * strings one pair at a time, and the flags last.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [NativeStructInfo(Id = 2721242181u)]
    public partial class NewsItem : RepeatableItem, IUnknownStruct
    {
        /// <summary>
        /// Returns the native address typed as a news item; it is valid only while this wrapper is
        /// alive.
        /// </summary>
        internal unsafe global::product_platform.ipm.NewsItem* NativePointer()
        {
            return (global::product_platform.ipm.NewsItem*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            NewsItem other = obj as NewsItem;
            if (other == null)
            {
                return false;
            }
            bool result = false;
            if (base.Equals(other) && Severity == other.Severity)
            {
                string title = Title;
                string title2 = other.Title;
                if (title == title2)
                {
                    string announcement = Announcement;
                    string announcement2 = other.Announcement;
                    if (announcement == announcement2)
                    {
                        string contentUri = ContentUri;
                        string contentUri2 = other.ContentUri;
                        if (contentUri == contentUri2)
                        {
                            string creationDate = CreationDate;
                            string creationDate2 = other.CreationDate;
                            // CreationDate is compared as text, so two equal dates written in
                            // different formats count as different; Show and IgnoreUserSettings
                            // are checked only after the dates match.
                            if (creationDate == creationDate2 && Show == other.Show && IgnoreUserSettings == other.IgnoreUserSettings)
                            {
                                result = true;
                            }
                        }
                    }
                }
            }
            // Held until here so that neither wrapper can be collected during the reads above.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
