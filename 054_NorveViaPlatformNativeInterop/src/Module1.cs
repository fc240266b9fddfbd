/*
 * Gives native structures their lifecycle by byte offset. Destructors forward to the destructor of
 * a member or base at a fixed offset. Deleting destructors run that destructor and then free the
 * block if asked. Copy constructors copy plain fields with direct loads and stores, and copy
 * nested objects through per-type routines. The file also wraps Win32 module lookup into a result
 * object, converts Unix seconds, Guids and native strings to and from managed values, and trims
 * path ranges, treating both '\\' and '/' as separators. The caller owns every self pointer, and
 * the constructing helpers return it for chaining.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1 {
        /// <summary>
        /// Releases the allocator member that sits 12 bytes into the object through izl. The
        /// Destroy overloads for dd, df, dh, dj, dl, dq, ds and dr repeat this, so a change to the
        /// layout of one of these types must keep that member at offset 12.
        /// </summary>
        internal static unsafe void Destroy(  eka.types.da * self  )
        {
            izl( (eka.abi_v1_allocator *)( ( (byte *)( self ) ) + (uint)12 ) );
        }

        internal static unsafe void Destroy(  eka.types.dd * self  )
        {
            izl( (eka.abi_v1_allocator *)( ( (byte *)( self ) ) + (uint)12 ) );
        }

        internal static unsafe void Destroy(  std.de * self  )
        {
            jad( (std.di._Bxty *)( self ) );
        }

        internal static unsafe void Destroy(  eka.types.df * self  )
        {
            izl( (eka.abi_v1_allocator *)( ( (byte *)( self ) ) + (uint)12 ) );
        }

        internal static unsafe void Destroy(  eka.types.dh * self  )
        {
            izl( (eka.abi_v1_allocator *)( ( (byte *)( self ) ) + (uint)12 ) );
        }

        internal static unsafe void Destroy(  eka.types.dj * self  )
        {
            izl( (eka.abi_v1_allocator *)( ( (byte *)( self ) ) + (uint)12 ) );
        }

        internal static unsafe void Destroy(  eka.types.dl * self  )
        {
            izl( (eka.abi_v1_allocator *)( ( (byte *)( self ) ) + (uint)12 ) );
        }

        /// <summary>
        /// Runs the destructor first and frees the storage only when bit 0 of flags is set. With
        /// flags 1 the object is destroyed and freed; with flags 0 it is only destroyed. The method
        /// returns self either way, so after a freeing call the pointer it returns must not be
        /// used.
        /// </summary>
        internal static unsafe void * DeletingDestroy(  eka.ca * self, uint flags  )
        {
            izw( self );
            if ( 0 != ( 1U & flags ) ) 
            {
                // The byte count given to delete is the object's size. It differs per type: 4
                // here, 108 for cr, 32 for cy, 28 for any_t, 80 for module_information and 64 for
                // property.
                delete( (void *)( self ), 4 );
            }
            return self;
        }

        internal static unsafe void * DeletingDestroy(  eka.cr * self, uint flags  )
        {
            // The cr object is destroyed as the exception ctx found at its start, before any
            // optional free.
            gek( (eka.exception.ctx *)( self ) );
            if ( 0 != ( 1U & flags ) ) 
            {
                delete( (void *)( self ), 108 );
            }
            return self;
        }

        /// <summary>
        /// This teardown casts to cs, while Construct(property_bag) further down initialises
        /// through ct.
        /// </summary>
        internal static unsafe void Destroy(  eka.property_bag * self  )
        {
            jae( (eka.types.cs *)( self ) );
        }

        internal static unsafe void Destroy(  eka.types.dq * self  )
        {
            izl( (eka.abi_v1_allocator *)( ( (byte *)( self ) ) + (uint)12 ) );
        }

        internal static unsafe void Destroy(  eka.types.ds * self  )
        {
            izl( (eka.abi_v1_allocator *)( ( (byte *)( self ) ) + (uint)12 ) );
        }

        internal static unsafe void Destroy(  eka.types.dr * self  )
        {
            izl( (eka.abi_v1_allocator *)( ( (byte *)( self ) ) + (uint)12 ) );
        }

        internal static unsafe void Destroy(  eka.property * self  )
        {
            // Only the any_t member at offset 32 is released. Bytes 0 to 31 are left as they are.
            izn( (eka.rtti.any_t *)( ( (byte *)( self ) ) + (uint)32 ) );
        }

        internal static unsafe void * DeletingDestroy(  eka.types.cy * self, uint flags  )
        {
            izx( self );
            if ( 0 != ( 1U & flags ) ) 
            {
                delete( (void *)( self ), 32 );
            }
            return self;
        }

        internal static unsafe void * DeletingDestroy(  eka.rtti.any_t * self, uint flags  )
        {
            izn( self );
            if ( 0 != ( 1U & flags ) ) 
            {
                delete( (void *)( self ), 28 );
            }
            return self;
        }

        internal static unsafe void * DeletingDestroy(  eka.module_information * self, uint flags  )
        {
            izp( self );
            if ( 0 != ( 1U & flags ) ) 
            {
                delete( (void *)( self ), 80 );
            }
            return self;
        }

        /// <summary>
        /// Uses the same teardown as Destroy(property) and then frees 64 bytes when bit 0 of flags
        /// is set.
        /// </summary>
        internal static unsafe void * DeletingDestroy(  eka.property * self, uint flags  )
        {
            izn( (eka.rtti.any_t *)( ( (byte *)( self ) ) + (uint)32 ) );
            if ( 0 != ( 1U & flags ) ) 
            {
                delete( (void *)( self ), 64 );
            }
            return self;
        }

        /// <summary>
        /// Stores the LoadLibraryW result in *handle even when it is null, so the caller sees null
        /// on failure. It then builds the result object from the error code, which is 0 on success.
        /// </summary>
        internal static unsafe eka.windows.system_result_t * LoadModule(  eka.windows.system_result_t * self, char * fileName, HINSTANCE__ ** handle  )
        {
            uint error;
            HINSTANCE__ * result;
            result = LoadLibraryW( fileName );
            *handle = result;
            if ( null == result ) 
            {
                // GetLastError is read straight after the failed call, because any later API call
                // could overwrite the thread's last error.
                error = GetLastError();
            } 
            else 
            {
                error = 0U;
            }
            // jdk fills the result object from the error code. Callers inspect that object, not
            // the handle, to tell success from failure.
            jdk( self, error );
            return self;
        }

        /// <summary>
        /// Has the same contract as LoadModule but uses GetModuleHandleW, which only finds a module
        /// already loaded in the process and does not add a load reference.
        /// </summary>
        internal static unsafe eka.windows.system_result_t * GetModule(  eka.windows.system_result_t * self, char * fileName, HINSTANCE__ ** handle  )
        {
            uint error;
            HINSTANCE__ * result;
            result = GetModuleHandleW( fileName );
            *handle = result;
            if ( null == result ) 
            {
                error = GetLastError();
            } 
            else 
            {
                error = 0U;
            }
            jdk( self, error );
            return self;
        }

        /// <summary>
        /// TimeSystemError, SystemException, ii and iq are all torn down through the
        /// ResultCodeException at offset 0 via jcw.
        /// </summary>
        internal static unsafe void Destroy(  eka.datetime.TimeSystemError * self  )
        {
            jcw( (eka.ResultCodeException *)( self ) );
        }

        internal static unsafe void Destroy(  eka.SystemException * self  )
        {
            jcw( (eka.ResultCodeException *)( self ) );
        }

        internal static unsafe void Destroy(  eka.ii * self  )
        {
            jcw( (eka.ResultCodeException *)( self ) );
        }

        /// <summary>
        /// The ik object is destroyed as the jc located at its start.
        /// </summary>
        internal static unsafe void Destroy(  eka.ik * self  )
        {
            gfy( (eka.detail.jc *)( self ) );
        }

        internal static unsafe void Destroy(  eka.ip * self  )
        {
            // The first four bytes hold a value that goes to gga. A zero value is skipped, so an
            // object that was never given a value needs no release.
            uint result = *( (uint *)( self ) );
            if ( 0 != ( result ) ) 
            {
                gga( result );
            }
        }

        internal static unsafe void Destroy(  eka.iq * self  )
        {
            jcw( (eka.ResultCodeException *)( self ) );
        }

        /// <summary>
        /// Only the co member at offset 8 is destroyed; the first 8 bytes need no teardown.
        /// </summary>
        internal static unsafe void Destroy(  eka.dp * self  )
        {
            jdi( (eka.co *)( ( (byte *)( self ) ) + (uint)8 ) );
        }

        /// <summary>
        /// The epoch is built with DateTimeKind.Unspecified, so the result carries no UTC marker.
        /// For example, 86400 yields 1970-01-02 00:00:00. Values past DateTime.MaxValue make
        /// AddSeconds throw ArgumentOutOfRangeException.
        /// </summary>
        internal static DateTime fromUnixTime( ulong time )
        {
            DateTime start = new DateTime( 1970, 1, 1 );
            return start.AddSeconds( time );
        }

        /// <summary>
        /// The subtraction ignores Kind, so local and UTC inputs are treated alike. The cast drops
        /// fractions: 00:00:01.9 past the epoch gives 1. Dates before 1970 give a negative
        /// difference, which ulong cannot represent.
        /// </summary>
        internal static ulong toUnixTime( DateTime dateTime )
        {
            DateTime start = new DateTime( 1970, 1, 1 );
            TimeSpan diff = dateTime - start;
            return (ulong)diff.TotalSeconds;
        }

        /// <summary>
        /// jao's pointer goes to the string constructor, which copies characters up to the first
        /// NUL. The native buffer must therefore be NUL-terminated. The native value is not
        /// released here.
        /// </summary>
        internal static unsafe string ToManagedString(  eka.types.cg * value  )
        {
            return new string( jao(value) );
        }

        /// <summary>
        /// This overload is the same but reads through jar for the ce string type. The managed copy
        /// does not keep a reference to the native storage.
        /// </summary>
        internal static unsafe string ToManagedString(  eka.types.ce * value  )
        {
            return new string( jar(value) );
        }

        /// <summary>
        /// The bool is marshalled as one byte so native callers get 0 or 1.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        internal static bool IsPathSeparator(  char ch  )
        {
            return ( ( '\\' == ch ) || ( '/' == ch ) );
        }

        /// <summary>
        /// Copies into self the characters from jbq(path) up to the end that ParentPathEnd finds,
        /// with mgh(path) as its bound. It then looks at a trailing separator on that copy. A
        /// result of one character, such as a lone "\\", is returned as is.
        /// </summary>
        internal static unsafe eka.types.il * ParentPath(  eka.types.il * self, eka.types.cg * path  )
        {
            char * dst;
            char * begin;
            char * begin_without_prefix = mgh( path );
            begin = (char *)ParentPathEnd( jbq( path ), begin_without_prefix );
            dst = (char *)jbq( path );
            jax( self, dst, begin );
            if ( 1U < jbk( self ) ) 
            {
                // Reads the 16-bit unit two bytes before jam(self). This read runs only after
                // jbk(self) has been checked to be above 1.
                if ( IsPathSeparator( (char)( *( (ushort *)( ( (byte *)( jam( self ) ) ) - 2 ) ) ) ) ) 
                {
                    // 58 is ':' in UTF-16. A separator right after a drive colon, as in "C:\\", is
                    // kept so the drive root stays a root.
                    if ( 58 == *( (ushort *)( ( (byte *)( jam( self ) ) ) - 4 ) ) ) 
                    {
                        return self;
                    } 
                    else 
                    {
                        // Any other trailing separator leads to a jbj call with -1 on the result
                        // before it is returned.
                        jbj( self, -1 );
                        return self;
                    }
                } 
                else 
                {
                    return self;
                }
            } 
            else 
            {
                return self;
            }
        }

        internal static unsafe void Destroy(  eka.jg * self  )
        {
            jcu( (eka.Exception *)( self ) );
        }

        /// <summary>
        /// Finds where the parent part of [begin, end) stops. A ggv result other than begin is used
        /// directly. Otherwise a range shorter than 2 per jbh gives begin, which is an empty
        /// parent. A range whose second character is ':' gives the position after the colon, so
        /// "C:name" has parent "C:". Anything else gives begin.
        /// </summary>
        internal static unsafe char * ParentPathEnd(  char * begin, char * end  )
        {
            char * result;
            // An empty comparator value is passed to ggv. Its IsSeparator, below, forwards to
            // IsPathSeparator, so '\\' and '/' match alike.
            eka.filesystem.detail.ig.NameSeparatorCompare cmp = default;
            result = (char *)ggv( begin, end, cmp );
            if ( (void *)( begin ) != (void *)( result ) ) 
            {
                return result;
            } 
            else 
            if ( jbh( begin, end ) < 2 ) 
            {
                return begin;
            } 
            else 
            {
                int drive_separator;
                char * next;
                next = (char *)( ( begin ) + 1 );
                drive_separator = next[0];
                if ( 58 == ( drive_separator ) ) 
                {
                    return ( ( next ) + 1 );
                } 
                else 
                {
                    return begin;
                }
            }
        }

        /// <summary>
        /// Copies the range from mgg(path) to jbu(path) into self via jby and returns self.
        /// </summary>
        internal static unsafe eka.types.dt * FileName(  eka.types.dt * self, eka.types.cg * path  )
        {
            char * end;
            char * dst;
            end = (char *)jbu( path );
            dst = (char *)mgg( path );
            jby( self, dst, end );
            return self;
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        internal static unsafe bool HasTrailingSeparator(  eka.types.cg * path  )
        {
            // The && short-circuits, so the unit two bytes before jbu(path) is read only when
            // jbw(path) is false.
            return ( ( !jbw( path ) )
                 && ( IsPathSeparator( (char)( *( (ushort *)( ( (byte *)( jbu( path ) ) ) - 2 ) ) ) ) ) );
        }

        internal static unsafe uint CharCount(  eka.types.dt * path  )
        {
            // Halves the byte distance from jbf to jbg because each UTF-16 unit is 2 bytes. For
            // example, a 10-byte gap gives 5.
            return (uint)( (int)( ( (nint)( jbg( path ) ) - (nint)( jbf( path ) ) ) >> 1 ) );
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        internal static unsafe bool IsSeparator(  eka.filesystem.detail.ig.NameSeparatorCompare * self, char ch  )
        {
            return IsPathSeparator( ch );
        }

        /// <summary>
        /// The tag's type selects the overload: bv uses jbz, bu uses jdb and bt uses jdc. Each
        /// initialises the cw base at offset 0.
        /// </summary>
        internal static unsafe eka.dx * Construct(  eka.dx * self, eka.mpl_v2.bv tag  )
        {
            jbz( (eka.detail.cw *)( self ), tag );
            return self;
        }

        internal static unsafe void Destroy(  eka.detail.dy * self  )
        {
            izp( (eka.module_information *)( self ) );
        }

        /// <summary>
        /// Copies the two ce members at offsets 0 and 32 through jca, then the 8-byte fields at 64
        /// and 72 directly. That ends at byte 80, the size DeletingDestroy frees for this type.
        /// </summary>
        internal static unsafe eka.module_information * CopyConstruct(  eka.module_information * self, eka.module_information * source  )
        {
            jca( (eka.types.ce *)( self ), (eka.types.ce *)( source ) );
            jca( (eka.types.ce *)( ( (byte *)( self ) ) + (uint)32 ), (eka.types.ce *)( ( (byte *)( source ) ) + (uint)32 ) );
            *( (long *)( ( (byte *)( self ) ) + (uint)64 ) ) = *( (long *)( ( (byte *)( source ) ) + (uint)64 ) );
            *( (long *)( ( (byte *)( self ) ) + (uint)72 ) ) = *( (long *)( ( (byte *)( source ) ) + (uint)72 ) );
            return self;
        }

        /// <summary>
        /// Initialises db by running jda on the dn found at its start.
        /// </summary>
        internal static unsafe eka.detail.db * Construct(  eka.detail.db * self  )
        {
            jda( (eka.dn *)( self ) );
            return self;
        }

        internal static unsafe eka.dx * Construct(  eka.dx * self, eka.mpl_v2.bu tag  )
        {
            jdb( (eka.detail.cw *)( self ), tag );
            return self;
        }

        internal static unsafe eka.dx * Construct(  eka.dx * self, eka.mpl_v2.bt tag  )
        {
            jdc( (eka.detail.cw *)( self ), tag );
            return self;
        }

        internal static unsafe eka.property_bag * Construct(  eka.property_bag * self  )
        {
            jdf( (eka.ct *)( self ) );
            return self;
        }

        /// <summary>
        /// Any nonzero code throws. The hex format shows a negative int in two's complement: rc
        /// 0x10 gives "Eka error: 0x10.", and -1 gives "Eka error: 0xFFFFFFFF.".
        /// </summary>
        internal static void CheckResult(  int rc  )
        {
            if ( 0 != rc ) 
            {
                throw new Exception( string.Format( "Eka error: 0x{0:X}.", rc ) );
            }
        }

        internal static unsafe void Destroy(  eka.iu * self  )
        {
            jry( (eka.optional_detail.iy *)( self ) );
        }

        /// <summary>
        /// iu, iv and Char16ManagedStringHolder are torn down as iy through jry. iw and
        /// Char8StringHolder, below, go through jru as ix.
        /// </summary>
        internal static unsafe void Destroy(  eka.optional_detail.iv * self  )
        {
            jry( (eka.optional_detail.iy *)( self ) );
        }

        internal static unsafe void Destroy(  NorveVia.Platform.NativeInterop.Details.Char16ManagedStringHolder * self  )
        {
            jry( (eka.optional_detail.iy *)( self ) );
        }

        internal static unsafe void Destroy(  eka.iw * self  )
        {
            jru( (eka.optional_detail.ix *)( self ) );
        }

        internal static unsafe void Destroy(  NorveVia.Platform.NativeInterop.Details.Char8StringHolder * self  )
        {
            jru( (eka.optional_detail.ix *)( self ) );
        }

        internal static unsafe eka.guid_t * ToNativeGuid(  eka.guid_t * self, Guid from  )
        {
            // ToByteArray stores the first three Guid fields little-endian. Bytes 0 to 3 are
            // reversed and the pairs 4-5 and 6-7 swapped so lrc gets those fields high byte first.
            // For example, 00112233-4455-6677-... arrives as 00 11 22 33 44 55 66 77.
            byte[] local_byte = from.ToByteArray();
            lrc( self, local_byte[3], local_byte[2], local_byte[1], local_byte[0], local_byte[5], local_byte[4], local_byte[7], local_byte[6], local_byte[8], local_byte[9], local_byte[10], local_byte[11], local_byte[12], local_byte[13], local_byte[14], local_byte[15] );
            return self;
        }

        internal static unsafe Guid ToManagedGuid(  eka.guid_t * from  )
        {
            byte * fields = lrb( from );
            // Undoes ToNativeGuid by reading the first 4, 2 and 2 bytes from lrb high byte first,
            // and taking bytes 8 to 15 in order. The result round-trips when lrb returns the bytes
            // that lrc stored.
            Guid to = new Guid( ( ( ( (uint)( fields[0] ) << 8 | fields[1] ) << 8 | fields[2] ) << 8 | fields[3] ), (ushort)( fields[4] << 8 | fields[5] ), (ushort)( fields[6] << 8 | fields[7] ), fields[8], fields[9], fields[10], fields[11], fields[12], fields[13], fields[14], fields[15] );
            return to;
        }

        internal static unsafe void * DeletingDestroy(  product_platform.windows.RsaEncryptor * self, uint flags  )
        {
            // Destroys the RsaEncryptorBase at offset 0, then frees 4 bytes when bit 0 of flags is
            // set.
            jdu( (product_platform.windows.detail.RsaEncryptorBase *)( self ) );
            if ( 0 != ( 1U & flags ) ) 
            {
                delete( (void *)( self ), 4 );
            }
            return self;
        }

        internal static unsafe app_core.common.RequestInitiator * CopyConstruct(  app_core.common.RequestInitiator * self, app_core.common.RequestInitiator * source  )
        {
            *( (int *)( self ) ) = *( (int *)( source ) );
            *( (long *)( ( (byte *)( self ) ) + (uint)8 ) ) = *( (long *)( ( (byte *)( source ) ) + (uint)8 ) );
            *( (long *)( ( (byte *)( self ) ) + (uint)16 ) ) = *( (long *)( ( (byte *)( source ) ) + (uint)16 ) );
            // The int at 0 and the longs at 8 and 16 are copied by value. Bytes 4 to 7 are not
            // written. The cb member at 24 goes through jsn.
            jsn( (eka.types.cb *)( ( (byte *)( self ) ) + (uint)24 ), (eka.types.cb *)( ( (byte *)( source ) ) + (uint)24 ) );
            return self;
        }

        /// <summary>
        /// sc, sd, se, sf, sg and sh are each torn down through the optional_detail type that
        /// matches them.
        /// </summary>
        internal static unsafe void Destroy(  eka.sc * self  )
        {
            jqm( (eka.optional_detail.acb *)( self ) );
        }

        internal static unsafe void Destroy(  eka.sd * self  )
        {
            jqc( (eka.optional_detail.aby *)( self ) );
        }

        internal static unsafe garratra.WiFiNetworkGeneralSettings * CopyConstruct(  garratra.WiFiNetworkGeneralSettings * self, garratra.WiFiNetworkGeneralSettings * source  )
        {
            *( (byte *)( self ) ) = *( (byte *)( source ) );
            // The byte at 0 is copied before this. The abt member at 4 is copied with jpj, and the
            // InsecureNetworksRules at 20 with gjd.
            jpj( (eka.types.abt *)( ( (byte *)( self ) ) + (uint)4 ), (eka.types.abt *)( ( (byte *)( source ) ) + (uint)4 ) );
            gjd( (garratra.InsecureNetworksRules *)( ( (byte *)( self ) ) + (uint)20 ), (garratra.InsecureNetworksRules *)( ( (byte *)( source ) ) + (uint)20 ) );
            return self;
        }

        internal static unsafe garratra.SettingsLocation * CopyConstruct(  garratra.SettingsLocation * self, garratra.SettingsLocation * source  )
        {
            mgi( (eka.types.ce *)( self ), (eka.types.ce *)( source ) );
            // Three iw members sit 36 bytes apart, at 32, 68 and 104. Each is copied with jrs
            // after the ce at offset 0.
            jrs( (eka.iw *)( ( (byte *)( self ) ) + (uint)32 ), (eka.iw *)( ( (byte *)( source ) ) + (uint)32 ) );
            jrs( (eka.iw *)( ( (byte *)( self ) ) + (uint)68 ), (eka.iw *)( ( (byte *)( source ) ) + (uint)68 ) );
            jrs( (eka.iw *)( ( (byte *)( self ) ) + (uint)104 ), (eka.iw *)( ( (byte *)( source ) ) + (uint)104 ) );
            return self;
        }

        internal static unsafe void Destroy(  eka.se * self  )
        {
            jox( (eka.optional_detail.abp *)( self ) );
        }

        internal static unsafe ucp.AuthFactorParams * CopyConstruct(  ucp.AuthFactorParams * self, ucp.AuthFactorParams * source  )
        {
            mgi( (eka.types.ce *)( self ), (eka.types.ce *)( source ) );
            // After the ce at 0, the qd member at 32 is copied with jrn and the SecretCodeParams
            // at 48 with gjh.
            jrn( (eka.types.qd *)( ( (byte *)( self ) ) + (uint)32 ), (eka.types.qd *)( ( (byte *)( source ) ) + (uint)32 ) );
            gjh( (ucp.SecretCodeParams *)( ( (byte *)( self ) ) + (uint)48 ), (ucp.SecretCodeParams *)( ( (byte *)( source ) ) + (uint)48 ) );
            return self;
        }

        internal static unsafe void Destroy(  eka.sf * self  )
        {
            joi( (eka.optional_detail.abk *)( self ) );
        }

        internal static unsafe void Destroy(  eka.sg * self  )
        {
            joe( (eka.optional_detail.abj *)( self ) );
        }

        internal static unsafe void Destroy(  eka.sh * self  )
        {
            joa( (eka.optional_detail.abi *)( self ) );
        }

        internal static unsafe product_platform.ipm.GenericNewsItem * CopyConstruct(  product_platform.ipm.GenericNewsItem * self, product_platform.ipm.GenericNewsItem * source  )
        {
            // The RepeatableItem part, bytes 0 to 43, is copied first through the overload below.
            // The fields of this type then follow from offset 44.
            CopyConstruct( (product_platform.ipm.RepeatableItem *)( self ), (product_platform.ipm.RepeatableItem *)( source ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)44 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)44 ) );
            // Four cg strings sit 32 bytes apart, from 48 to 144. A ce at 176 and two single bytes
            // at 208 and 209 follow.
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)48 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)48 ) );
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)80 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)80 ) );
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)112 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)112 ) );
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)144 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)144 ) );
            mgi( (eka.types.ce *)( ( (byte *)( self ) ) + (uint)176 ), (eka.types.ce *)( ( (byte *)( source ) ) + (uint)176 ) );
            *( (byte *)( ( (byte *)( self ) ) + (uint)208 ) ) = *( (byte *)( ( (byte *)( source ) ) + (uint)208 ) );
            *( (byte *)( ( (byte *)( self ) ) + (uint)209 ) ) = *( (byte *)( ( (byte *)( source ) ) + (uint)209 ) );
            return self;
        }

        internal static unsafe product_platform.ipm.RepeatableItem * CopyConstruct(  product_platform.ipm.RepeatableItem * self, product_platform.ipm.RepeatableItem * source  )
        {
            // Copies the ce at 0, the byte at 32 and the ints at 36 and 40. The layout ends at 44,
            // where GenericNewsItem's own fields begin.
            mgi( (eka.types.ce *)( self ), (eka.types.ce *)( source ) );
            *( (byte *)( ( (byte *)( self ) ) + (uint)32 ) ) = *( (byte *)( ( (byte *)( source ) ) + (uint)32 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)36 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)36 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)40 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)40 ) );
            return self;
        }

        internal static unsafe ucp.facade.FacadeParameters * CopyConstruct(  ucp.facade.FacadeParameters * self, ucp.facade.FacadeParameters * source  )
        {
            *( (int *)( self ) ) = *( (int *)( source ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)4 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)4 ) );
            // Members are copied in rising offset order. Each cg and ce member spans 32 bytes, and
            // scalars are copied at their own width. Gaps such as bytes 109 to 111 after the flag
            // at 108 are not written.
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)8 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)8 ) );
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)40 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)40 ) );
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)72 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)72 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)104 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)104 ) );
            *( (byte *)( ( (byte *)( self ) ) + (uint)108 ) ) = *( (byte *)( ( (byte *)( source ) ) + (uint)108 ) );
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)112 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)112 ) );
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)144 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)144 ) );
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)176 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)176 ) );
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)208 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)208 ) );
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)240 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)240 ) );
            mgi( (eka.types.ce *)( ( (byte *)( self ) ) + (uint)272 ), (eka.types.ce *)( ( (byte *)( source ) ) + (uint)272 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)304 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)304 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)308 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)308 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)312 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)312 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)316 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)316 ) );
            // Two ce members at 320 and 352 come after the four ints at 304 to 316.
            mgi( (eka.types.ce *)( ( (byte *)( self ) ) + (uint)320 ), (eka.types.ce *)( ( (byte *)( source ) ) + (uint)320 ) );
            mgi( (eka.types.ce *)( ( (byte *)( self ) ) + (uint)352 ), (eka.types.ce *)( ( (byte *)( source ) ) + (uint)352 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)384 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)384 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)388 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)388 ) );
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)392 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)392 ) );
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)424 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)424 ) );
            *( (byte *)( ( (byte *)( self ) ) + (uint)456 ) ) = *( (byte *)( ( (byte *)( source ) ) + (uint)456 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)460 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)460 ) );
            *( (byte *)( ( (byte *)( self ) ) + (uint)464 ) ) = *( (byte *)( ( (byte *)( source ) ) + (uint)464 ) );
            *( (byte *)( ( (byte *)( self ) ) + (uint)465 ) ) = *( (byte *)( ( (byte *)( source ) ) + (uint)465 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)468 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)468 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)472 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)472 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)476 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)476 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)480 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)480 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)484 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)484 ) );
            *( (byte *)( ( (byte *)( self ) ) + (uint)488 ) ) = *( (byte *)( ( (byte *)( source ) ) + (uint)488 ) );
            // From 492 on, the strings sit 32 bytes apart again: cg at 492, 524 and 556, then ce
            // at 588, 620 and 652.
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)492 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)492 ) );
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)524 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)524 ) );
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)556 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)556 ) );
            mgi( (eka.types.ce *)( ( (byte *)( self ) ) + (uint)588 ), (eka.types.ce *)( ( (byte *)( source ) ) + (uint)588 ) );
            mgi( (eka.types.ce *)( ( (byte *)( self ) ) + (uint)620 ), (eka.types.ce *)( ( (byte *)( source ) ) + (uint)620 ) );
            mgi( (eka.types.ce *)( ( (byte *)( self ) ) + (uint)652 ), (eka.types.ce *)( ( (byte *)( source ) ) + (uint)652 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)684 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)684 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)688 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)688 ) );
            mgi( (eka.types.ce *)( ( (byte *)( self ) ) + (uint)692 ), (eka.types.ce *)( ( (byte *)( source ) ) + (uint)692 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)724 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)724 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)728 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)728 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)732 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)732 ) );
            *( (byte *)( ( (byte *)( self ) ) + (uint)736 ) ) = *( (byte *)( ( (byte *)( source ) ) + (uint)736 ) );
            *( (byte *)( ( (byte *)( self ) ) + (uint)737 ) ) = *( (byte *)( ( (byte *)( source ) ) + (uint)737 ) );
            // The last two cg members at 740 and 772 finish the copy. Bytes 738 and 739, after the
            // flags at 736 and 737, are not written.
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)740 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)740 ) );
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)772 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)772 ) );
            return self;
        }

        internal static unsafe licensing.agreements.Agreement * CopyConstruct(  licensing.agreements.Agreement * self, licensing.agreements.Agreement * source  )
        {
            // Agreement is three ce members 32 bytes apart, each copied with mgi.
            mgi( (eka.types.ce *)( self ), (eka.types.ce *)( source ) );
            mgi( (eka.types.ce *)( ( (byte *)( self ) ) + (uint)32 ), (eka.types.ce *)( ( (byte *)( source ) ) + (uint)32 ) );
            mgi( (eka.types.ce *)( ( (byte *)( self ) ) + (uint)64 ), (eka.types.ce *)( ( (byte *)( source ) ) + (uint)64 ) );
            return self;
        }

        internal static unsafe bl.acquisition_offer.v2.DisplayRules * CopyConstruct(  bl.acquisition_offer.v2.DisplayRules * self, bl.acquisition_offer.v2.DisplayRules * source  )
        {
            // Four cg members from offset 0 to 96 are copied with mhb. The int at 128 and the byte
            // at 132 are then copied directly.
            mhb( (eka.types.cg *)( self ), (eka.types.cg *)( source ) );
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)32 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)32 ) );
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)64 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)64 ) );
            mhb( (eka.types.cg *)( ( (byte *)( self ) ) + (uint)96 ), (eka.types.cg *)( ( (byte *)( source ) ) + (uint)96 ) );
            *( (int *)( ( (byte *)( self ) ) + (uint)128 ) ) = *( (int *)( ( (byte *)( source ) ) + (uint)128 ) );
            *( (byte *)( ( (byte *)( self ) ) + (uint)132 ) ) = *( (byte *)( ( (byte *)( source ) ) + (uint)132 ) );
            return self;
        }
}
