/*
 * Finds and loads account pictures. It asks shell32 for a named user's picture path through a
 * long-path buffer helper, builds a default picture path under the common application data folder,
 * and loads and freezes an image from a path.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Media;
using NorveVia.UI.Core;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Visuals.Drawing;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using Option = NorveVia.UI.Core.Option;

namespace NorveVia.Kis.UI.Services.User
{
    /// <summary>
    /// Предоставляет возможность получить информацию об иконке аккаунта ОС.
    /// </summary>
    public sealed class UserIconRetriever
    {
        public static string GetDefaultUserIconPath()
        {
            return LongPath.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                @"\Microsoft\User Account Pictures\user.bmp");
        }

        /// <summary>
        /// LongPathApiExecutor supplies a StringBuilder buffer, and its result is returned as the
        /// Option. A nonzero native result is logged in hex and reported as Error. Any exception
        /// goes to the service exception policy and yields None. The name guard runs before the
        /// try, so a blank name throws instead of returning None.
        /// </summary>
        public NorveVia.UI.Core.Option<string> TryGetUserIconPath(string userName)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(userName, "userName must not be null or white space", nameof(userName));

            try
            {
                return LongPathApiExecutor.Execute(buffer =>
                {
                    // The buffer's capacity is passed as its length argument.
                    var result = SHGetUserPicturePath(userName, SGUPP_CREATEPICTURESDIR, buffer, buffer.Capacity);

                    if (result != 0)
                    {
                        Tracer.TraceWarning($"SHGetUserPicturePath returned 0x{result:x}");
                        return PathApiResult.Error;
                    }

                    return PathApiResult.Ok;
                });
            }
            catch (Exception exc)
            {
                ExceptionPolicy.ProcessExceptionInService(exc, $"Failed to get account icon for user {userName}");
                return Option.None<string>();
            }
        }

        /// <summary>
        /// Freezing makes the loaded WPF image usable from threads other than the one that created
        /// it.
        /// </summary>
        public static ImageSource LoadUserIcon(string iconPath)
        {
            return BitmapImageLoader.LoadAndFreeze(iconPath);
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode, EntryPoint = "#261")]
        private static extern int SHGetUserPicturePath(
            [In] string userName,
            [In] uint flags,
            [In, Out] StringBuilder picPath,
            [In] int picPathLength);

        private static uint SGUPP_CREATEPICTURESDIR = 0x80000000;
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Services");
    }
}
