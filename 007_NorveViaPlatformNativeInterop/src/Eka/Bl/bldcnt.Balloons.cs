/*
 * Adds native-pointer access and value equality to GenericNewsItem, which builds on
 * ProductPlatform.Ipm.RepeatableItem. Equality first defers to the base comparison and then checks
 * Severity, the text fields and two flags in turn.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NativeStructInfo(Id = 1960296172u)]
    public partial class GenericNewsItem : ProductPlatform.Ipm.RepeatableItem, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe bl.GenericNewsItem* v()
        {
            return (bl.GenericNewsItem*)GetNativeValue();
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Objects of other types return false before any native field is read.
            if (!(obj is GenericNewsItem { } genericNewsItem))
            {
                return false;
            }
            bool num = false;
            // Checks stop at the first mismatch, so a differing Title means Announcement and later
            // fields of the other item are never read; strings compare by value with ==, so two
            // null strings count as equal.
            if (base.Equals((object)genericNewsItem) && Severity == genericNewsItem.Severity)
            {
                string title = genericNewsItem.Title;
                if (Title == title)
                {
                    string announcement = genericNewsItem.Announcement;
                    if (Announcement == announcement)
                    {
                        string description = genericNewsItem.Description;
                        if (Description == description)
                        {
                            string contentUri = genericNewsItem.ContentUri;
                            if (ContentUri == contentUri)
                            {
                                string creationDate = genericNewsItem.CreationDate;
                                // Example: two items equal in every field except IsMarkedAsRead,
                                // one true and one false, leave num false.
                                if ((CreationDate == creationDate) && AutoOpen == genericNewsItem.AutoOpen && IsMarkedAsRead == genericNewsItem.IsMarkedAsRead)
                                {
                                    num = true;
                                }
                            }
                        }
                    }
                }
            }
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return num;
        }
    }
}
