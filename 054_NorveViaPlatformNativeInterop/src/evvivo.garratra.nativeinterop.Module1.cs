/*
 * Wraps native objects that use 32-bit pointers, reaching each field through a fixed byte offset
 * from self. It covers Win32 file and find handles, a read-only zip entry reader, localized
 * resource lookup, UTF-8 and UTF-16 stepping, and hash-table bucket arithmetic. A resource lookup
 * first normalizes the path in place. It then tries a preferred provider before a fallback, and
 * opens the result with the access, share and disposition values that the To* mappers compute.
 * Handle destructors skip the release when the stored handle is a sentinel: zero for zip handles
 * and security descriptors, all-ones for file and find handles.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Runs the per-type cleanup lpc, then frees the 16-byte block only when bit 0 of flags is set,
    /// and returns self either way. With flags 0 the object is torn down but its storage is left
    /// alone. Every deleting destructor through AodDeletingDestructor repeats this order with its
    /// own cleanup call and the same 16-byte size.
    /// </summary>
    internal static unsafe void* AmgDeletingDestructor(eka.amg* self, uint flags)
    {
        // Cleanup has to run before delete, because freeing first would leave lpc reading released
        // memory.
        lpc(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AmiDeletingDestructor(eka.ami* self, uint flags)
    {
        lpd(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AmkDeletingDestructor(eka.amk* self, uint flags)
    {
        lpe(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AmmDeletingDestructor(eka.amm* self, uint flags)
    {
        lpf(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AmoDeletingDestructor(eka.amo* self, uint flags)
    {
        lpg(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AmqDeletingDestructor(eka.amq* self, uint flags)
    {
        lph(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AmsDeletingDestructor(eka.ams* self, uint flags)
    {
        lpi(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AmuDeletingDestructor(eka.amu* self, uint flags)
    {
        lpj(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AmwDeletingDestructor(eka.amw* self, uint flags)
    {
        lpk(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AmyDeletingDestructor(eka.amy* self, uint flags)
    {
        lpl(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AnaDeletingDestructor(eka.ana* self, uint flags)
    {
        lpm(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AncDeletingDestructor(eka.anc* self, uint flags)
    {
        lpn(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AnfDeletingDestructor(eka.anf* self, uint flags)
    {
        lpo(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AnhDeletingDestructor(eka.anh* self, uint flags)
    {
        lpp(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AnjDeletingDestructor(eka.anj* self, uint flags)
    {
        lpq(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AnlDeletingDestructor(eka.anl* self, uint flags)
    {
        lpr(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AnnDeletingDestructor(eka.ann* self, uint flags)
    {
        lps(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AnpDeletingDestructor(eka.anp* self, uint flags)
    {
        lpt(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AnrDeletingDestructor(eka.anr* self, uint flags)
    {
        lpu(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AntDeletingDestructor(eka.ant* self, uint flags)
    {
        lpv(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AnvDeletingDestructor(eka.anv* self, uint flags)
    {
        lpw(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AnxDeletingDestructor(eka.anx* self, uint flags)
    {
        lpx(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AnzDeletingDestructor(eka.anz* self, uint flags)
    {
        lpy(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AobDeletingDestructor(eka.aob* self, uint flags)
    {
        lpz(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe void* AodDeletingDestructor(eka.aod* self, uint flags)
    {
        lqa(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    /// <summary>
    /// The descriptor pointer is read as a 32-bit value at byte offset 4. A zero value is skipped,
    /// so LocalFree is only handed a non-null pointer.
    /// </summary>
    internal static unsafe void SecurityAttributesDestructor(eka.windows.security.SecurityAttributes* self)
    {
        uint securityDescriptor = (uint)(*(int*)((nint)self + 4));
        if (securityDescriptor != 0u)
        {
            LocalFree((void*)securityDescriptor);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDirectory(eka.windows.filesystem.FileType* self)
    {
        // True only when bit 4 (value 16) is set and bit 10 (value 1024) is clear. For example, 16
        // gives true, 1040 gives false and 0 gives false.
        uint attributes = (uint)(*(int*)self);
        return (attributes >> 10 & 1u) == 0u && (attributes & 16u) != 0u;
    }

    /// <summary>
    /// The find handle sits at offset 0, and the find-data buffer at offset 4 is refilled in place
    /// on each call. Success returns 0. A failure whose last error is 18 returns 1 instead of going
    /// through lxh; any other error code is mapped by lxh.
    /// </summary>
    internal static unsafe int FileFindNext(eka.windows.filesystem.FileFind* self)
    {
        if (FindNextFileW((void*)*(int*)self, (_WIN32_FIND_DATAW*)((nint)self + 4)) == 0)
        {
            // GetLastError is read straight after the failed call, before any other API call can
            // overwrite it.
            uint error = GetLastError();
            if (18u == error)
            {
                return 1;
            }
            return lxh(error);
        }
        return 0;
    }

    /// <summary>
    /// Each access flag sets its own bit and the bits combine with OR. Read can assign rather than
    /// OR only because result is still 0 at that point. Example: Read|Write gives 2147483648 +
    /// 1073741824 = 3221225472, Delete adds 65536, and no flags gives 0.
    /// </summary>
    internal static uint ToDesiredAccess(eka.file_flags.AccessMode accessMode)
    {
        uint result = 0u;
        if ((accessMode & eka.file_flags.AccessMode.Read) != 0)
        {
            result = 2147483648u;
        }
        if ((accessMode & eka.file_flags.AccessMode.Write) != 0)
        {
            result |= 1073741824u;
        }
        if ((accessMode & eka.file_flags.AccessMode.Execute) != 0)
        {
            result |= 536870912u;
        }
        if ((accessMode & eka.file_flags.AccessMode.Delete) != 0)
        {
            result |= 65536u;
        }
        return result;
    }

    /// <summary>
    /// Share flags combine the same way. Example: ShareRead|ShareDelete gives 1|4 = 5, and a mode
    /// with none of the three share flags gives 0.
    /// </summary>
    internal static uint ToShareMode(eka.file_flags.AccessMode accessMode)
    {
        uint result = 0u;
        if ((accessMode & eka.file_flags.AccessMode.ShareRead) != 0)
        {
            result = 1u;
        }
        if ((accessMode & eka.file_flags.AccessMode.ShareWrite) != 0)
        {
            result |= 2u;
        }
        if ((accessMode & eka.file_flags.AccessMode.ShareDelete) != 0)
        {
            result |= 4u;
        }
        return result;
    }

    /// <summary>
    /// Each known disposition maps to its own value from 1 to 5. Any other enum value falls to 0,
    /// which is returned unchanged to the caller.
    /// </summary>
    internal static uint ToCreationDisposition(eka.file_flags.CreateDisposition createDisposition)
    {
        switch (createDisposition)
        {
            case eka.file_flags.CreateDisposition.CreateAlways:
                return 2u;
            case eka.file_flags.CreateDisposition.CreateNew:
                return 1u;
            case eka.file_flags.CreateDisposition.OpenAlways:
                return 4u;
            case eka.file_flags.CreateDisposition.OpenExisting:
                return 3u;
            case eka.file_flags.CreateDisposition.TruncateExisting:
                return 5u;
            default:
                return 0u;
        }
    }

    /// <summary>
    /// Each recognised flag ORs in one bit, and flags not listed here are dropped. Example:
    /// ReadOnly|Hidden gives 1|2 = 3, and adding SequentialScan gives 3 + 134217728 = 134217731.
    /// </summary>
    internal static uint ToFlagsAndAttributes(eka.file_flags.FileFlags fileFlags)
    {
        uint result = 0u;
        if ((fileFlags & eka.file_flags.FileFlags.ReadOnly) != 0)
        {
            result = 1u;
        }
        if ((fileFlags & eka.file_flags.FileFlags.Archive) != 0)
        {
            result |= 32u;
        }
        if ((fileFlags & eka.file_flags.FileFlags.Hidden) != 0)
        {
            result |= 2u;
        }
        if ((fileFlags & eka.file_flags.FileFlags.System) != 0)
        {
            result |= 4u;
        }
        if ((fileFlags & eka.file_flags.FileFlags.NoBuffering) != 0)
        {
            result |= 536870912u;
        }
        if ((fileFlags & eka.file_flags.FileFlags.RandomAccess) != 0)
        {
            result |= 268435456u;
        }
        if ((fileFlags & eka.file_flags.FileFlags.SequentialScan) != 0)
        {
            result |= 134217728u;
        }
        if ((fileFlags & eka.file_flags.FileFlags.BackupSemantics) != 0)
        {
            result |= 33554432u;
        }
        return result;
    }

    /// <summary>
    /// The Windows file object lives at byte offset 4 of FileIO. Seek, GetPosition and SetSize
    /// forward to it and return its result code unchanged. seekMethod is cast to SeekMethod without
    /// a range check.
    /// </summary>
    internal static unsafe int FileIoSeek(eka.detail.FileIO* self, uint seekMethod, long distance, ulong* pos)
    {
        return iog((eka.windows.File*)((nint)self + 4), (eka.file_flags.SeekMethod)seekMethod, distance, pos);
    }

    internal static unsafe int FileIoGetPosition(eka.detail.FileIO* self, ulong* pos)
    {
        return ioh((eka.windows.File*)((nint)self + 4), pos);
    }

    internal static unsafe int FileIoSetSize(eka.detail.FileIO* self, ulong size)
    {
        return ioi((eka.windows.File*)((nint)self + 4), size);
    }

    /// <summary>
    /// Reads the raw handle at that same offset 4. A nonzero FlushFileBuffers result becomes 0;
    /// otherwise jdl() supplies the returned error code.
    /// </summary>
    internal static unsafe int FileIoFlush(eka.detail.FileIO* self)
    {
        if (FlushFileBuffers((void*)*(int*)((nint)self + 4)) != 0)
        {
            return 0;
        }
        return jdl();
    }

    /// <summary>
    /// The handle sits at offset 0 of eka.File, so the File pointer is handed to
    /// FileHandleDestructor as the handle holder itself.
    /// </summary>
    internal static unsafe void FileDestructor(eka.File* self)
    {
        FileHandleDestructor((eka.detail.ij*)self);
    }

    /// <summary>
    /// This destructor and the next two all pass self to the bad_cast destructor lwx unchanged.
    /// That relies on the bad_cast part starting at offset 0 of each exception object.
    /// </summary>
    internal static unsafe void NegativeOverflowDestructor(boost.numeric.negative_overflow* self)
    {
        lwx((std.bad_cast*)self);
    }

    internal static unsafe void PositiveOverflowDestructor(boost.numeric.positive_overflow* self)
    {
        lwx((std.bad_cast*)self);
    }

    internal static unsafe void BadNumericCastDestructor(boost.numeric.bad_numeric_cast* self)
    {
        lwx((std.bad_cast*)self);
    }

    /// <summary>
    /// lst is checked first, so the three lss reads never run on a buffer shorter than three bytes.
    /// The &amp;&amp; chain stops at the first byte that does not match. The result is 3 only when
    /// all three fixed values match, and 0 otherwise, including for an empty buffer.
    /// </summary>
    internal static unsafe uint GetUtf8BomLength(eka.types.ath* buff)
    {
        if (lst(buff) >= 3u && *lss(buff, 0) == -17 && *lss(buff, 1) == -69 && *lss(buff, 2) == -65)
        {
            return 3u;
        }
        return 0u;
    }

    /// <summary>
    /// Reuses the runtime_error destructor lxl on the same pointer, which relies on that base
    /// starting at offset 0.
    /// </summary>
    internal static unsafe void LocalizationFileNotFoundExceptionDestructor(localization_manager.@file.LocalizationFileNotFoundException* self)
    {
        lxl((std.runtime_error*)self);
    }

    /// <summary>
    /// filePath is normalized in place before either lookup, so the caller's string is modified and
    /// both providers see the same form. When lxb returns false for the string at offset 68, the
    /// provider at offset 52 is tried first, and its success ends the call. Otherwise, or when that
    /// attempt fails, the provider at offset 4 decides the result. Both attempts share the strings
    /// at offsets 100 and 188 and the same culture, io and fullName outputs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FileResourceProviderGetResource(localization_manager.@file.FileResourceProvider* self, eka.types.cg* filePath, localization_manager.string_localizing.pipeline.IResourceProvider.CultureInfo* culture, eka.IIO** io, eka.types.cg* fullName)
    {
        NormalizePath(filePath);
        if (!lxb((eka.types.cg*)((nint)self + 68)) && iqf((localization_manager.@file.FileResourceProvider.LocalizedResourceProvider*)((nint)self + 52), filePath, (eka.types.cg*)((nint)self + 100), (eka.types.cg*)((nint)self + 188), culture, io, fullName))
        {
            return true;
        }
        return iqf((localization_manager.@file.FileResourceProvider.LocalizedResourceProvider*)((nint)self + 4), filePath, (eka.types.cg*)((nint)self + 100), (eka.types.cg*)((nint)self + 188), culture, io, fullName);
    }

    /// <summary>
    /// The base is set up through lqv and the member at offset 4 through lsj. Then the first word
    /// of that member is zeroed; it is the zip handle slot that ArchiveIoRead and
    /// ArchiveIoGetPosition read. A zero there is the value ZipFileHandleDestructor treats as no
    /// handle.
    /// </summary>
    internal static unsafe localization_manager.@file.q.__l5.ArchiveIo* ArchiveIoConstructor(localization_manager.@file.q.__l5.ArchiveIo* self, eka.IServiceLocator* serviceLocator)
    {
        lqv((eka.IObject*)self);
        localization_manager.@file.q.__l5.ArchiveIo* archiveFile = (localization_manager.@file.q.__l5.ArchiveIo*)((nint)self + 4);
        lsj((eka.acn*)archiveFile);
        *(int*)archiveFile = 0;
        return self;
    }

    /// <summary>
    /// unzReadCurrentFile returns the number of bytes read, 0 at the end of the current entry, or a
    /// negative error. A result of -1 maps to one fixed code and every other negative result to
    /// another. bytesRead is written only for non-negative results, so it is left untouched on
    /// error.
    /// </summary>
    internal static unsafe int ArchiveIoRead(localization_manager.@file.q.__l5.ArchiveIo* self, void* buffer, uint bytesToRead, uint* bytesRead)
    {
        int readResult = unzReadCurrentFile((void*)*(int*)((nint)self + 4), buffer, bytesToRead);
        if (readResult < 0)
        {
            if (-1 != readResult)
            {
                return -2147483573;
            }
            return -2147483559;
        }
        *(int*)bytesRead = readResult;
        return 0;
    }

    /// <summary>
    /// Write, SetSize and Flush each return the same fixed failure code without touching their
    /// arguments, so this object supports only reading and position queries.
    /// </summary>
    internal static unsafe int ArchiveIoWrite(localization_manager.@file.q.__l5.ArchiveIo* self, void* buffer, uint bytesToWrite, uint* bytesWritten)
    {
        return -2147483582;
    }

    /// <summary>
    /// unztell64 reports the offset within the uncompressed data of the current entry. It is stored
    /// as is, and the method always returns 0.
    /// </summary>
    internal static unsafe int ArchiveIoGetPosition(localization_manager.@file.q.__l5.ArchiveIo* self, ulong* pos)
    {
        void* archiveFile = (void*)*(int*)((nint)self + 4);
        *(long*)pos = (long)unztell64(archiveFile);
        return 0;
    }

    internal static unsafe int ArchiveIoSetSize(localization_manager.@file.q.__l5.ArchiveIo* self, ulong size)
    {
        return -2147483582;
    }

    internal static unsafe int ArchiveIoFlush(localization_manager.@file.q.__l5.ArchiveIo* self)
    {
        return -2147483582;
    }

    /// <summary>
    /// fullName is built with mhb and ggm from the string at offset 16, then the entry, then
    /// filePath. It keeps that built path even when opening fails. The open asks for read access
    /// with shared reading, existing files only and no extra flags. It counts as a success only
    /// when isk returns 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LocalizedResourceProviderOpen(localization_manager.@file.FileResourceProvider.LocalizedResourceProvider* self, localization_manager.@file.FileResourceProvider.LocalizedResourceProvider.LocalizationIndexEntry* localizationEntry, eka.types.cg* filePath, eka.IIO** io, eka.types.cg* fullName)
    {
        mhb(fullName, (eka.types.cg*)((nint)self + 16));
        ggm(fullName, (eka.types.cg*)localizationEntry);
        ggm(fullName, filePath);
        return isk(fullName, eka.file_flags.AccessMode.Read | eka.file_flags.AccessMode.ShareRead, eka.file_flags.CreateDisposition.OpenExisting, 0, io) == 0;
    }

    /// <summary>
    /// Hands the entry to ltp as a string, which relies on the entry starting with that string at
    /// offset 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LocalizationIndexEntryEquals(localization_manager.@file.FileResourceProvider.LocalizedResourceProvider.LocalizationIndexEntry* left, eka.types.dt* right)
    {
        return ltp((eka.types.cg*)left, right);
    }

    /// <summary>
    /// Releases the critical section the object holds at offset 0. It must not run while another
    /// thread still holds or waits on that section.
    /// </summary>
    internal static unsafe void CriticalSectionDestructor(eka.CriticalSection* self)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
    }

    internal static unsafe void FileFindDestructor(eka.filesystem.FileFind* self)
    {
        FindHandleDestructor((eka.detail.jd*)self);
    }

    /// <summary>
    /// The iterator's first word is a node address. The value sits 8 bytes into the node and is
    /// passed through ltr twice before being returned. AtfIteratorDereference reads the node the
    /// same way.
    /// </summary>
    internal static unsafe std.atm* AtlIteratorDereference(boost.unordered.detail.iterator_detail.atl* self)
    {
        return ltr(ltr(*(int*)self + 8));
    }

    /// <summary>
    /// The guard's first word points to the critical section, and destroying the guard leaves that
    /// section.
    /// </summary>
    internal static unsafe void LockGuardDestructor(eka.aco* self)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)*(int*)self);
    }

    /// <summary>
    /// Zero means no archive is open. A nonzero handle is closed with unzClose, and its result is
    /// not checked.
    /// </summary>
    internal static unsafe void ZipFileHandleDestructor(eka.detail.atk* self)
    {
        uint handle = (uint)(*(int*)self);
        if (handle != 0u)
        {
            unzClose((void*)handle);
        }
    }

    /// <summary>
    /// The all-ones value means no handle, so CloseHandle is not called for it. When closing fails,
    /// jdl() is called and its result is discarded, so the destructor reports nothing to its
    /// caller.
    /// </summary>
    internal static unsafe void FileHandleDestructor(eka.detail.ij* self)
    {
        uint handle = (uint)(*(int*)self);
        if (handle != uint.MaxValue && CloseHandle((void*)handle) == 0)
        {
            jdl();
        }
    }

    /// <summary>
    /// Same pattern for find handles: the all-ones value is skipped, and a FindClose failure is
    /// passed to jdl() and then ignored.
    /// </summary>
    internal static unsafe void FindHandleDestructor(eka.detail.jd* self)
    {
        uint handle = (uint)(*(int*)self);
        if (handle != uint.MaxValue && FindClose((void*)handle) == 0)
        {
            jdl();
        }
    }

    /// <summary>
    /// Ats, Att and Atu each release only the allocator held at byte offset 12 through izl.
    /// </summary>
    internal static unsafe void AtsDestructor(eka.types.ats* self)
    {
        izl((eka.abi_v1_allocator*)((nint)self + 12));
    }

    internal static unsafe void AttDestructor(eka.types.att* self)
    {
        izl((eka.abi_v1_allocator*)((nint)self + 12));
    }

    internal static unsafe void AtuDestructor(eka.types.atu* self)
    {
        izl((eka.abi_v1_allocator*)((nint)self + 12));
    }

    /// <summary>
    /// After isa cleans up the atv part at offset 0, the 12-byte block is freed when bit 0 of flags
    /// is set.
    /// </summary>
    internal static unsafe void* AtxDeletingDestructor(eka.detail.atx* self, uint flags)
    {
        isa((eka.detail.atv*)self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 12u);
        }
        return (void*)self;
    }

    internal static unsafe void AtyDestructor(eka.mpl_v2.aty* self)
    {
        lsu((eka.atz*)self);
    }

    /// <summary>
    /// Closes the same handle at offset 4 that FileIoFlush and the other FileIo methods use.
    /// </summary>
    internal static unsafe void FileIoDestructor(eka.detail.FileIO* self)
    {
        eka.File* file = (eka.File*)((nint)self + 4);
        FileHandleDestructor((eka.detail.ij*)file);
    }

    /// <summary>
    /// Byte 0 of the sequence is the read index. Bytes 1 to 4 hold the payload right-aligned, so
    /// the last byte always sits at offset 4. With one byte the index starts at 3, so the reader's
    /// first read takes offset 4. Unused leading bytes are zeroed.
    /// </summary>
    internal static unsafe eka.text.atj* Utf8SequenceOf1(eka.text.atj* self, sbyte* first)
    {
        sbyte* firstRef = ltx(first);
        *(sbyte*)self = 3;
        *(sbyte*)((nint)self + 1) = 0;
        *(sbyte*)((nint)self + 2) = 0;
        *(sbyte*)((nint)self + 3) = 0;
        sbyte* firstValue = ltx(firstRef);
        *(sbyte*)((nint)self + 4) = *firstValue;
        return self;
    }

    /// <summary>
    /// Two bytes go to offsets 3 and 4, and the index starts at 2, so the reader reads them in the
    /// order first, second.
    /// </summary>
    internal static unsafe eka.text.atj* Utf8SequenceOf2(eka.text.atj* self, sbyte* first, sbyte* second)
    {
        sbyte* secondRef = ltx(second);
        sbyte* firstRef = ltx(first);
        *(sbyte*)self = 2;
        *(sbyte*)((nint)self + 1) = 0;
        *(sbyte*)((nint)self + 2) = 0;
        sbyte* firstValue = ltx(firstRef);
        *(sbyte*)((nint)self + 3) = *firstValue;
        sbyte* secondValue = ltx(secondRef);
        *(sbyte*)((nint)self + 4) = *secondValue;
        return self;
    }

    /// <summary>
    /// Three bytes go to offsets 2 to 4, and the index starts at 1.
    /// </summary>
    internal static unsafe eka.text.atj* Utf8SequenceOf3(eka.text.atj* self, sbyte* first, sbyte* second, sbyte* third)
    {
        sbyte* thirdRef = ltx(third);
        sbyte* secondRef = ltx(second);
        sbyte* firstRef = ltx(first);
        *(sbyte*)self = 1;
        *(sbyte*)((nint)self + 1) = 0;
        sbyte* firstValue = ltx(firstRef);
        *(sbyte*)((nint)self + 2) = *firstValue;
        sbyte* secondValue = ltx(secondRef);
        *(sbyte*)((nint)self + 3) = *secondValue;
        sbyte* thirdValue = ltx(thirdRef);
        *(sbyte*)((nint)self + 4) = *thirdValue;
        return self;
    }

    /// <summary>
    /// Four bytes fill offsets 1 to 4 and the index starts at 0, so no padding byte is zeroed.
    /// </summary>
    internal static unsafe eka.text.atj* Utf8SequenceOf4(eka.text.atj* self, sbyte* first, sbyte* second, sbyte* third, sbyte* fourth)
    {
        sbyte* fourthRef = ltx(fourth);
        sbyte* thirdRef = ltx(third);
        sbyte* secondRef = ltx(second);
        sbyte* firstRef = ltx(first);
        *(sbyte*)self = 0;
        sbyte* firstValue = ltx(firstRef);
        *(sbyte*)((nint)self + 1) = *firstValue;
        sbyte* secondValue = ltx(secondRef);
        *(sbyte*)((nint)self + 2) = *secondValue;
        sbyte* thirdValue = ltx(thirdRef);
        *(sbyte*)((nint)self + 3) = *thirdValue;
        sbyte* fourthValue = ltx(fourthRef);
        *(sbyte*)((nint)self + 4) = *fourthValue;
        return self;
    }

    internal static unsafe void AtqDestructor(boost.unordered.atq* self)
    {
        isp((boost.unordered.detail.aud*)self);
    }

    /// <summary>
    /// After ltt cleans up, the 12-byte block is freed when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* AtnDeletingDestructor(eka.atn* self, uint flags)
    {
        ltt(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 12u);
        }
        return (void*)self;
    }

    internal static unsafe std.atm* AtfIteratorDereference(boost.unordered.detail.iterator_detail.atf* self)
    {
        return ltr(ltr(*(int*)self + 8));
    }

    internal static unsafe void AueDestructor(boost.unordered.detail.aue* self)
    {
        isz(self);
    }

    /// <summary>
    /// auj holds nothing to set up or tear down, so both its destructor and its constructor do no
    /// work.
    /// </summary>
    internal static unsafe void AujDestructor(boost.unordered.detail.auj* self)
    {
    }

    internal static unsafe boost.unordered.detail.auj* AujConstructor(boost.unordered.detail.auj* self)
    {
        return self;
    }

    /// <summary>
    /// Both bounds are inclusive because the comparisons are strict. Values equal to lwp() or jcc()
    /// give cInRange, and only values strictly outside them are reported as an overflow.
    /// </summary>
    internal static boost.numeric.range_check_result CheckRange(ulong s)
    {
        boost.numeric.range_check_result result;
        if (s < lwp())
        {
            result = boost.numeric.range_check_result.cNegOverflow;
        }
        else if (s > jcc())
        {
            result = boost.numeric.range_check_result.cPosOverflow;
        }
        else
        {
            result = boost.numeric.range_check_result.cInRange;
        }
        return result;
    }

    internal static unsafe boost.unordered.detail.atg* AtgConstructor(boost.unordered.detail.atg* self)
    {
        itk(self);
        return self;
    }

    /// <summary>
    /// Builds the end iterator. Its node word is the array base at offset 8 plus 4 bytes per
    /// bucket, using the count at offset 4, and its second word is set to 0. Example: with 13
    /// buckets at base B, the end node word is B + 52, one past the last 4-byte entry. AtgNotEquals
    /// compares only this first word.
    /// </summary>
    internal static unsafe boost.unordered.detail.atg* AueEnd(boost.unordered.detail.aue* self, boost.unordered.detail.atg* result)
    {
        *(int*)((nint)result + 4) = 0;
        *(int*)result = *(int*)((nint)self + 4) * 4 + *(int*)((nint)self + 8);
        return result;
    }

    internal static unsafe boost.unordered.detail.iterator_detail.atf* AudFind(boost.unordered.detail.aud* self, boost.unordered.detail.iterator_detail.atf* result, eka.types.cg* key)
    {
        // AufHashFunction's result goes in as the last argument to iud, and the functions object
        // goes in as the one before it.
        std.auh* keyEqual = AufHashFunction((boost.unordered.detail.auf*)self);
        // The low bit of the first byte picks offset 1 or offset 2 for the functions object.
        // AufHashFunction and AudHash use the same selection, so all three read the same slot.
        boost.unordered.detail.aur* hasher = luu((boost.unordered.detail.aur*)((nint)self + (*(byte*)self & 1) + 1));
        iud(self, result, key, (boost.aug*)hasher, keyEqual);
        return result;
    }

    /// <summary>
    /// end is taken before lur receives the range together with a NormalizeCaseAndSeparator value,
    /// which is the type that NormalizeWideChar and NormalizeNarrowChar work on. The path is
    /// changed in place and returned for chaining.
    /// </summary>
    internal static unsafe eka.types.cg* NormalizePath(eka.types.cg* path)
    {
        char* end = mgh(path);
        eka.windows.filesystem.detail.NormalizeCaseAndSeparator normalizer = default;
        lur(jbq(path), end, normalizer);
        return path;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDotOrDotDot(eka.types.cg* path)
    {
        // The byte distance is masked with -2 to an even count, so an odd trailing byte is
        // ignored. "." is 2 bytes and ".." is 4 bytes, with code unit 46 for '.'. "...", ".a" and
        // the empty string all give false.
        nint byteLength = ((nint)jbu(path) - (nint)mgg(path)) & -2;
        return byteLength == 2 && *(ushort*)mgg(path) == 46
            || byteLength == 4 && *(ushort*)mgg(path) == 46 && *(ushort*)((nint)mgg(path) + 2) == 46;
    }

    internal static unsafe eka.types.il* NormalizeIlPath(eka.types.il* path)
    {
        char* end = lvm(path);
        eka.windows.filesystem.detail.NormalizeCaseAndSeparator normalizer = default;
        lur(lvl(path), end, normalizer);
        return path;
    }

    /// <summary>
    /// The narrow-string form of the same normalization passes the sbyte range to lus instead of
    /// lur.
    /// </summary>
    internal static unsafe eka.types.ce* NormalizeNarrowPath(eka.types.ce* path)
    {
        sbyte* end = lvo(path);
        eka.windows.filesystem.detail.NormalizeCaseAndSeparator normalizer = default;
        lus(lvn(path), end, normalizer);
        return path;
    }

    internal static unsafe void AunDeallocate(std.aun* self, boost.unordered.detail.aul* p, uint n)
    {
        lud(self, p, n);
    }

    /// <summary>
    /// Writes nothing into self. The arguments are only passed through lvd and lvc, and self is
    /// returned.
    /// </summary>
    internal static unsafe boost.unordered.detail.aur* AurConstructor(boost.unordered.detail.aur* self, boost.aug* x1, std.auh* x2)
    {
        lvd(lvd(x1));
        lvc(lvc(x2));
        return self;
    }

    /// <summary>
    /// Returns null only when luu returns null. Otherwise it returns the address one byte into the
    /// selected functions object.
    /// </summary>
    internal static unsafe std.auh* AufHashFunction(boost.unordered.detail.auf* self)
    {
        boost.unordered.detail.aur* functions = luu((boost.unordered.detail.aur*)((nint)self + (*(byte*)self & 1) + 1));
        return functions != null ? (std.auh*)((nint)functions + 1) : null;
    }

    /// <summary>
    /// Reads the byte after the current index and then advances the index. Example: after
    /// Utf8SequenceOf2 the index is 2. The first call returns offset 3 and sets the index to 3. The
    /// second returns offset 4, sets the index to 4 and calls ity. The index is expected to be
    /// below 4 on entry.
    /// </summary>
    internal static unsafe sbyte Utf8ReaderNext(eka.text.detail.auv* self)
    {
        eka.text.atj* sequence = (eka.text.atj*)((nint)self + 8);
        byte index = *(byte*)sequence;
        sbyte value = *(sbyte*)((nint)sequence + index + 1);
        *(sbyte*)sequence = (sbyte)(index + 1);
        if (*(byte*)sequence == 4)
        {
            ity(self);
        }
        return value;
    }

    /// <summary>
    /// The key's hash comes from lvf alone; the luu call only selects the functions slot.
    /// </summary>
    internal static unsafe uint AudHash(boost.unordered.detail.aud* self, eka.types.cg* key)
    {
        luu((boost.unordered.detail.aur*)((nint)self + (*(byte*)self & 1) + 1));
        return lvf(key);
    }

    /// <summary>
    /// Turns a hash into a bucket index for a table of 13 buckets; for example, hash 100 gives 9.
    /// Each following HashMod method does the same for its own bucket count, and the result is
    /// always below that count.
    /// </summary>
    internal static uint HashMod13(uint hash)
    {
        return hash % 13u;
    }

    internal static uint HashMod29(uint hash)
    {
        return hash % 29u;
    }

    internal static uint HashMod53(uint hash)
    {
        return hash % 53u;
    }

    internal static uint HashMod97(uint hash)
    {
        return hash % 97u;
    }

    internal static uint HashMod193(uint hash)
    {
        return hash % 193u;
    }

    internal static uint HashMod389(uint hash)
    {
        return hash % 389u;
    }

    internal static uint HashMod769(uint hash)
    {
        return hash % 769u;
    }

    internal static uint HashMod1543(uint hash)
    {
        return hash % 1543u;
    }

    internal static uint HashMod3079(uint hash)
    {
        return hash % 3079u;
    }

    internal static uint HashMod6151(uint hash)
    {
        return hash % 6151u;
    }

    internal static uint HashMod12289(uint hash)
    {
        return hash % 12289u;
    }

    internal static uint HashMod24593(uint hash)
    {
        return hash % 24593u;
    }

    internal static uint HashMod49157(uint hash)
    {
        return hash % 49157u;
    }

    internal static uint HashMod98317(uint hash)
    {
        return hash % 98317u;
    }

    internal static uint HashMod196613(uint hash)
    {
        return hash % 196613u;
    }

    internal static uint HashMod393241(uint hash)
    {
        return hash % 393241u;
    }

    internal static uint HashMod786433(uint hash)
    {
        return hash % 786433u;
    }

    internal static uint HashMod1572869(uint hash)
    {
        return hash % 1572869u;
    }

    internal static uint HashMod3145739(uint hash)
    {
        return hash % 3145739u;
    }

    internal static uint HashMod6291469(uint hash)
    {
        return hash % 6291469u;
    }

    internal static uint HashMod12582917(uint hash)
    {
        return hash % 12582917u;
    }

    internal static uint HashMod25165843(uint hash)
    {
        return hash % 25165843u;
    }

    internal static uint HashMod50331653(uint hash)
    {
        return hash % 50331653u;
    }

    internal static uint HashMod100663319(uint hash)
    {
        return hash % 100663319u;
    }

    internal static uint HashMod201326611(uint hash)
    {
        return hash % 201326611u;
    }

    internal static uint HashMod402653189(uint hash)
    {
        return hash % 402653189u;
    }

    internal static uint HashMod805306457(uint hash)
    {
        return hash % 805306457u;
    }

    internal static uint HashMod1610612741(uint hash)
    {
        return hash % 1610612741u;
    }

    internal static uint HashMod3221225473(uint hash)
    {
        return hash % 3221225473u;
    }

    /// <summary>
    /// For the largest count, hashes from 4294967291 to 4294967295 wrap to 0 to 4, and every
    /// smaller hash is returned unchanged.
    /// </summary>
    internal static uint HashMod4294967291(uint hash)
    {
        return hash % 4294967291u;
    }

    /// <summary>
    /// izz cleans up the string at offset 0 before the 48-byte block is freed when bit 0 of flags
    /// is set. AtmDestructor does the same cleanup without freeing.
    /// </summary>
    internal static unsafe void* AtmDeletingDestructor(std.atm* self, uint flags)
    {
        izz((eka.types.cg*)self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 48u);
        }
        return (void*)self;
    }

    internal static unsafe void AtmDestructor(std.atm* self)
    {
        izz((eka.types.cg*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AtgNotEquals(boost.unordered.detail.atg* self, boost.unordered.detail.atg* other)
    {
        return *(int*)self != *(int*)other;
    }

    /// <summary>
    /// The minimum bucket count is elements divided by the load factor, rounded up. Example: 10
    /// elements at 0.75 gives 13.33, rounded up to 14, and 10 elements at 1.0 gives 10. Zero
    /// elements gives 0.
    /// </summary>
    internal static uint MinBucketsForSize(uint num_elements, float mlf)
    {
        uint buckets = (uint)(double)ceil((float)((double)(float)(double)num_elements / (double)mlf));
        // If rounding still gives 0 while there are elements, for example with a very large load
        // factor, at least one bucket is returned.
        if (buckets == 0u && num_elements > 0u)
        {
            buckets = 1u;
        }
        return buckets;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Utf8ReaderAtEnd(eka.text.detail.auv* self)
    {
        // The reader is at its end only when lum reports true and the queued sequence index is 4.
        // Bytes still waiting in the sequence therefore keep it from being at its end.
        return lum((eka.types.dt*)self) && *(byte*)((nint)self + 8) == 4;
    }

    /// <summary>
    /// Reads end before begin and copies that range into self through jby. DtFromCharPointer and
    /// DtFromHy follow the same steps for their own source types.
    /// </summary>
    internal static unsafe eka.types.dt* CopyDtPath(eka.types.dt* self, eka.types.dt* path)
    {
        char* end = jbg(path);
        char* begin = jbf(path);
        jby(self, begin, end);
        return self;
    }

    /// <summary>
    /// Turns '/' (code unit 47) into '\\' (92) and passes every other unit through towlower. The
    /// separator swap and the lowercasing never both apply to one unit.
    /// </summary>
    internal static unsafe void NormalizeWideChar(eka.windows.filesystem.detail.NormalizeCaseAndSeparator* self, char* ch)
    {
        ushort value = *(ushort*)ch;
        if (47 == value)
        {
            *(short*)ch = 92;
        }
        else
        {
            *(ushort*)ch = towlower((char)value);
        }
    }

    /// <summary>
    /// Copies the narrow range from mhi to mhj into self through lxg.
    /// </summary>
    internal static unsafe eka.types.bz* BzFromCe(eka.types.bz* self, eka.types.ce* path)
    {
        sbyte* end = mhj(path);
        sbyte* begin = mhi(path);
        lxg(self, begin, end);
        return self;
    }

    internal static unsafe eka.types.dt* DtFromCharPointer(eka.types.dt* self, char** path)
    {
        char* end = lwi(path);
        char* begin = mgf(path);
        jby(self, begin, end);
        return self;
    }

    /// <summary>
    /// The byte is cast to byte before tolower, so values above 127 reach it as 128 to 255 rather
    /// than as negatives, which the C tolower does not accept. The result is narrowed back to
    /// sbyte.
    /// </summary>
    internal static unsafe void NormalizeNarrowChar(eka.windows.filesystem.detail.NormalizeCaseAndSeparator* self, sbyte* ch)
    {
        sbyte value = *ch;
        if (47 == value)
        {
            *ch = 92;
        }
        else
        {
            *ch = (sbyte)tolower((byte)value);
        }
    }

    internal static unsafe eka.types.dt* DtFromHy(eka.types.dt* self, b.hy* path)
    {
        char* end = iwu(path);
        char* begin = lwj(path);
        jby(self, begin, end);
        return self;
    }

    /// <summary>
    /// Takes one unit and moves the cursor forward by one. The ushort sum wraps units 55296 to
    /// 57343 into the range 0 to 2047, so only those units are combined with the next one. Example:
    /// 55357 and 56832 give (61 &lt;&lt; 10 | 512) + 65536 = 128512. When the cursor is already at
    /// its end after the first unit, 65533 is returned without another read. Any other unit is
    /// returned as is.
    /// </summary>
    internal static unsafe uint DecodeUtf16(eka.text.detail.aof* cursor, eka.mpl_v2.dw tag)
    {
        char* current = lvh((eka.types.dt*)cursor);
        lvg((eka.types.dt*)cursor, 1);
        ushort unit = *(ushort*)current;
        if ((ushort)(unit + 10240) <= 2047u)
        {
            if (lum((eka.types.dt*)cursor))
            {
                return 65533u;
            }
            char* next = lvh((eka.types.dt*)cursor);
            lvg((eka.types.dt*)cursor, 1);
            return ((unit & 1023u) << 10 | *(ushort*)next & 1023u) + 65536u;
        }
        return unit;
    }

    /// <summary>
    /// After irh cleans up, the 68-byte entry is freed when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* LocalizationIndexEntryDeletingDestructor(localization_manager.@file.FileResourceProvider.LocalizedResourceProvider.LocalizationIndexEntry* self, uint flags)
    {
        irh(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 68u);
        }
        return (void*)self;
    }

    /// <summary>
    /// Offset 4 holds the storage that AuwConstruct allocated, and offset 0 holds the value handed
    /// to lue. Nothing is freed when offset 4 is zero. The count of 1 matches the single
    /// allocation.
    /// </summary>
    internal static unsafe void AuwDestructor(boost.unordered.detail.auw* self)
    {
        uint buckets = (uint)(*(int*)((nint)self + 4));
        if (buckets != 0u)
        {
            lue(*(int*)self, *(int*)((nint)self + 4), 1u);
        }
    }

    /// <summary>
    /// The storage pointer is stored at offset 4 before the 56-byte node is built in that storage,
    /// so AuwDestructor can find it. The node's first word is then set to 0.
    /// </summary>
    internal static unsafe void AuwConstruct(boost.unordered.detail.auw* self)
    {
        boost.unordered.detail.atw* buckets = lwg(*(int*)self, 1u);
        *(int*)((nint)self + 4) = (int)buckets;
        boost.unordered.detail.atw* node = (boost.unordered.detail.atw*)@new(56u, (void*)buckets);
        *(int*)node = 0;
    }

    /// <summary>
    /// Index 4 with an all-zero payload is the same exhausted state that Utf8ReaderNext produces
    /// and Utf8ReaderAtEnd checks for.
    /// </summary>
    internal static unsafe eka.text.atj* Utf8SequenceEmpty(eka.text.atj* self)
    {
        *(sbyte*)self = 4;
        *(sbyte*)((nint)self + 1) = 0;
        *(sbyte*)((nint)self + 2) = 0;
        *(sbyte*)((nint)self + 3) = 0;
        *(sbyte*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// The length is the byte distance from lws to lwt, narrowed to uint.
    /// </summary>
    internal static unsafe uint BzLength(eka.types.bz* path)
    {
        return (uint)(int)((nint)lwt(path) - (nint)lws(path));
    }

    internal static unsafe boost.unordered.detail.aul* AtgNode(boost.unordered.detail.atg* self)
    {
        return (boost.unordered.detail.aul*)*(int*)self;
    }

    /// <summary>
    /// Recomputes the limit at offset 12 from the float factor at offset 8 and the bucket count at
    /// offset 20. Zero buckets gives 0. Example: a factor of 0.75 with 13 buckets gives 9.75, which
    /// truncates to 9. A product at or above jcc() is replaced by jcc(), so the stored value never
    /// exceeds it.
    /// </summary>
    internal static unsafe void RecalculateMaxLoad(boost.unordered.detail.aud* self)
    {
        uint maxLoad;
        uint bucketCount = (uint)(*(int*)((nint)self + 20));
        if (bucketCount == 0u)
        {
            maxLoad = 0u;
        }
        else
        {
            double load = (double)(*(float*)((nint)self + 8)) * (double)bucketCount;
            if (load >= jcc())
            {
                maxLoad = jcc();
            }
            else
            {
                maxLoad = (uint)load;
            }
        }
        *(int*)((nint)self + 12) = (int)maxLoad;
    }
}
