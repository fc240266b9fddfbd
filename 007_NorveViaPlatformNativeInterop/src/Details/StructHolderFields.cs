using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// The field accessors of the generated Prague structs in the form some of them call: on the
    /// holder, with the byte offset and size of the field, and for reads the field's number in its
    /// struct, which does not change how the value is read. A bool field is true when any of its
    /// bytes is set, and is written as 1 or 0 in its whole size.
    /// </summary>
    internal static unsafe class StructHolderFields
    {
        private static byte* Field(IStructHolder holder, ulong offset) => (byte*)holder.GetValue() + offset;

        public static T Get<T>(this IStructHolder holder, ulong offset, ulong size, ulong field) where T : unmanaged
        {
            byte* p = Field(holder, offset);
            if (typeof(T) == typeof(bool))
            {
                bool set = false;
                for (ulong i = 0; i < size; i++)
                {
                    set |= p[i] != 0;
                }
                return (T)(object)set;
            }
            if ((ulong)sizeof(T) != size)
            {
                throw new ArgumentException($"A field of {size} bytes is read as {sizeof(T)} bytes.");
            }
            return *(T*)p;
        }

        public static void Set<T>(this IStructHolder holder, T value, ulong offset, ulong size) where T : unmanaged
        {
            byte* p = Field(holder, offset);
            if (typeof(T) == typeof(bool))
            {
                for (ulong i = 0; i < size; i++)
                {
                    p[i] = 0;
                }
                p[0] = (bool)(object)value ? (byte)1 : (byte)0;
                return;
            }
            if ((ulong)sizeof(T) != size)
            {
                throw new ArgumentException($"A field of {size} bytes is written as {sizeof(T)} bytes.");
            }
            *(T*)p = value;
        }

        public static bool GetBool(this IStructHolder holder, ulong offset, ulong size, ulong field) => holder.Get<bool>(offset, size, field);

        public static void SetBool(this IStructHolder holder, bool value, ulong offset, ulong size) => holder.Set(value, offset, size);

        public static uint GetUInt32(this IStructHolder holder, ulong offset, ulong size, ulong field) => holder.Get<uint>(offset, size, field);

        public static void SetUInt32(this IStructHolder holder, uint value, ulong offset, ulong size) => holder.Set(value, offset, size);

        public static ulong GetUInt64(this IStructHolder holder, ulong offset, ulong size, ulong field) => holder.Get<ulong>(offset, size, field);

        public static void SetUInt64(this IStructHolder holder, ulong value, ulong offset, ulong size) => holder.Set(value, offset, size);

        // The same reads and writes in the form without the field's number.
        public static T Read<T>(this IStructHolder holder, ulong offset, ulong size) where T : unmanaged => holder.Get<T>(offset, size, 0);

        public static void Write<T>(this IStructHolder holder, T value, ulong offset, ulong size) where T : unmanaged => holder.Set(value, offset, size);

        public static string GetStr(this IStructHolder holder, ulong offset, ulong size, ulong field) => NativePragueString.Read(Field(holder, offset));

        public static string GetString(this IStructHolder holder, ulong offset, ulong size, ulong field) => NativePragueString.Read(Field(holder, offset));

        public static void SetString(this IStructHolder holder, string value, ulong offset, ulong size) => NativePragueString.Write(value, Field(holder, offset));

        // The generated structs' string setter: the text is written into the field's native string slot.
        // The same reads and writes in the form the packet and update structs use: a 32-bit field by its
        // offset alone, a text by offset and size.
        public static uint GetUInt32(this IStructHolder holder, ulong offset) => holder.Get<uint>(offset, 4, 0);

        public static void SetUInt32(this IStructHolder holder, uint value, ulong offset) => holder.Set(value, offset, 4);

        public static string GetString(this IStructHolder holder, ulong offset, ulong size) => NativePragueString.Read(Field(holder, offset));

        // A vector field of structs stored inline: a live list over the owner's memory at the offset.
        public static IExtendedList<T> GetArray<T>(this IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => NativeFieldAccess.ReadStructList<T>(holder, offset, size, field);

        // An embedded struct read in place: a view on the owner's memory at the offset.
        public static T GetStruct<T>(this IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => NativeFieldAccess.ReadStruct<T>(holder, offset, size, field);

        // The scan-object lists of ScanObjects: live lists over the owner's memory at the offset.
        public static IExtendedList<Structs.ScanObject> GetScanObjectList(this IStructHolder holder, ulong offset, ulong size, ulong field)
            => holder.GetArray<Structs.ScanObject>(offset, size, field);

        public static IExtendedList<Structs.ScanObjectSettingsPair> GetScanObjectSettingsPairList(this IStructHolder holder, ulong offset, ulong size, ulong field)
            => holder.GetArray<Structs.ScanObjectSettingsPair>(offset, size, field);

        // The live list fields read on the holder: a vector of texts, of 32-bit values and of the device control structs at the offset.
        public static IExtendedList<string> GetStringList(this IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStringList(holder, offset, size, field);

        public static IExtendedList<uint> GetUInt32List(this IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadUInt32List(holder, offset, size, field);

        public static IExtendedList<Structs.DcPrincipal> GetDcPrincipalList(this IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStructList<Structs.DcPrincipal>(holder, offset, size, field);

        public static IExtendedList<Structs.DcAllowedOperations> GetDcAllowedOperationsList(this IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStructList<Structs.DcAllowedOperations>(holder, offset, size, field);

        public static IExtendedList<Structs.DcAttributes> GetDcAttributesList(this IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStructList<Structs.DcAttributes>(holder, offset, size, field);

        public static void RedirectStr(this IStructHolder holder, string value, ulong offset, ulong size) => NativePragueString.Write(value, Field(holder, offset));

        // The embedded struct and the inline vector of structs of the HIPS settings: views on the owner's memory at the offset.
        public static T GetOrCreatePragueStruct<T>(this IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => NativeFieldAccess.ReadStruct<T>(holder, offset, size, field);

        // The embedded IP values of the firewall packet event: the same view on the owner's memory at the offset.
        public static T GetOrCreatePragueValue<T>(this IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => NativeFieldAccess.ReadStruct<T>(holder, offset, size, field);

        public static IExtendedList<T> GetOrCreateExtendedList<T>(this IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => NativeFieldAccess.ReadStructList<T>(holder, offset, size, field);

        // The embedded settings blocks of the parental control task settings: views on the owner's memory at the offset.
        public static Structs.WebSiteControlCommonSettings GetWebSiteControlCommonSettings(this IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<Structs.WebSiteControlCommonSettings>(holder, offset, size, field);

        public static Structs.AppControlCommonSettings GetAppControlCommonSettings(this IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<Structs.AppControlCommonSettings>(holder, offset, size, field);

        // The embedded settings blocks of a parental control user's settings (ParentalControlExUserSettings).
        public static Structs.PersonalInfoSettings GetPersonalInfoSettings(this IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<Structs.PersonalInfoSettings>(holder, offset, size, field);

        public static Structs.KeywordsSettings GetKeywordsSettings(this IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<Structs.KeywordsSettings>(holder, offset, size, field);

        public static Structs.AppControlUserSettings GetAppControlUserSettings(this IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<Structs.AppControlUserSettings>(holder, offset, size, field);

        public static Structs.ComputerControlSettings GetComputerControlSettings(this IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<Structs.ComputerControlSettings>(holder, offset, size, field);

        public static Structs.WebControlUserSettings GetWebControlUserSettings(this IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<Structs.WebControlUserSettings>(holder, offset, size, field);

        public static Structs.InternetControlUserSettings GetInternetControlUserSettings(this IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<Structs.InternetControlUserSettings>(holder, offset, size, field);

        public static Structs.SafeSearchUserSettings GetSafeSearchUserSettings(this IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<Structs.SafeSearchUserSettings>(holder, offset, size, field);

        public static Structs.FileDownloadControlUserSettings GetFileDownloadControlUserSettings(this IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<Structs.FileDownloadControlUserSettings>(holder, offset, size, field);
    }

    /// <summary>
    /// GetArray in the form for a vector of plain values (UrlAdvisorSettings' category list): a live
    /// list over the owner's memory at the offset, for the value vectors the interop has (32-bit and
    /// signed byte).
    /// </summary>
    internal static class StructHolderValueLists
    {
        public static IExtendedList<T> GetArray<T>(this IStructHolder holder, ulong offset, ulong size, ulong field) where T : unmanaged
        {
            if (typeof(T) == typeof(uint))
            {
                return (IExtendedList<T>)NativeFieldAccess.ReadUInt32List(holder, offset, size, field);
            }
            if (typeof(T) == typeof(sbyte))
            {
                return (IExtendedList<T>)NativeFieldAccess.ReadSByteList(holder, offset, size, field);
            }
            throw new NotSupportedException($"No native vector of {typeof(T).Name} values.");
        }
    }
}
