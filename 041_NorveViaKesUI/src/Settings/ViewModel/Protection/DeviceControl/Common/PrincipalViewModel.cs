/*
 * Represents a user or group principal in device control settings, built from a native Principal,
 * a picked directory object or a SID string, and turned back into a native Principal by
 * ToNativePrincipal. Each path stores the binary SID and a display name. When no login is known,
 * the name comes from resolving the SID, with results kept in a SidCache obtained from the service
 * locator on first use so a repeated SID is resolved once.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Common
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Services;
    using NorveVia.Kis.UI.DirectoryObjectPicker;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
    using NorveVia.Platform.UI.Settings.ViewModel;
    using NorveVia.UI.Common.Eka;
    using NorveVia.UI.Framework.Extensions.Collections;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using ServiceLocator = NorveVia.UI.Framework.IoC.ServiceLocator;

    #endregion

    public sealed class PrincipalViewModel : CheckableListItemBase
    {
        /// <summary>
        /// Lazy so the service locator is asked only when a name has to be resolved from a SID;
        /// principals built from a directory object never touch it.
        /// </summary>
        private readonly Lazy<SidCache> _sidCache;

        public PrincipalViewModel(Principal principal) : base("DeviceControl")
        {
            Guard.ArgumentIsNotNull(principal, null, nameof(principal));

            Login = String.Empty;

            _sidCache = new Lazy<SidCache>(ServiceLocator.GetService<SidCache>);
            Sid = principal.Sid;
            Login = principal.Login;

            // A non-empty login wins as the display name; otherwise the SID bytes are resolved to
            // a name, so a principal carrying only a SID still shows a readable name.
            PrincipalName = !String.IsNullOrEmpty(Login)
                ? Login
                : ByteArrayToSidName(Sid.ToArray());
            Type = principal.Type;

            Tracer.TraceInformation(
                $"Create principal from native structure: PrincipalName={PrincipalName}, " +
                    $"{nameof(Login)}={(String.IsNullOrEmpty(Login) ? "NULL" : Login)}, PrincipalType={Type}");
        }

        public PrincipalViewModel(IDirectoryObject directoryObject)
        {
            Login = String.Empty;

            _sidCache = new Lazy<SidCache>(ServiceLocator.GetService<SidCache>);
            Guard.ArgumentIsNotNull(directoryObject, null, nameof(directoryObject));

            // The directory object supplies the name directly, so no SID lookup is made; its
            // string SID is converted to binary for storage.
            PrincipalName = directoryObject.Name;
            Sid = SidToByteArray(directoryObject.Sid);
            Type = ConvertObjectClassToPrincipalType(directoryObject.Class);

            Tracer.TraceInformation(
                $"Create principal from directory object: Name={directoryObject.Name}," +
                    $" {nameof(directoryObject.Sid)}={directoryObject.Sid}, directoryObjectClass={directoryObject.Class}, PrincipalType={Type}");
        }

        internal PrincipalViewModel(String sid)
        {
            Login = String.Empty;

            _sidCache = new Lazy<SidCache>(ServiceLocator.GetService<SidCache>);
            Guard.ArgumentIsNotNull(sid, null, nameof(sid));

            // Type is not set on this path and keeps the default value of PrincipalType; Login
            // stays empty.
            Sid = SidToByteArray(sid);
            PrincipalName = ByteArrayToSidName(Sid.ToArray());

            Tracer.TraceInformation($"Create principal from SID string: PrincipalName={PrincipalName}, {nameof(Sid)}={sid}");
        }

        public String PrincipalName { get; }
        public IList<Byte> Sid { get; }
        public String Login { get; }
        public PrincipalType Type { get; }

        public override Boolean IsValid() => true;

        /// <summary>
        /// Copies Type, the SID bytes and Login into a new native structure; PrincipalName is not
        /// written back, so a name resolved from the SID lives only in this view model.
        /// </summary>
        public Principal ToNativePrincipal()
        {
            var principal = new Principal
            {
                Type = Type
            };
            principal.Sid.AddRange(Sid);
            principal.Login = Login;

            return principal;
        }

        /// <summary>
        /// Compares the lower-cased class, so "User" and "GROUP" both match; any other class, such
        /// as "computer", maps to PrincipalType.Unknown.
        /// </summary>
        private PrincipalType ConvertObjectClassToPrincipalType(String objectClass)
        {
            objectClass = objectClass.ToLowerInvariant();

            switch (objectClass)
            {
                case "user":
                    return PrincipalType.User;

                case "group":
                    return PrincipalType.Group;

                default:
                    return PrincipalType.Unknown;
            }
        }

        /// <summary>
        /// Converts the binary SID to its string form, which serves as the cache key; on a miss the
        /// name is looked up through PrincipalInfoProvider and stored, so later principals with the
        /// same SID reuse it.
        /// </summary>
        private String ByteArrayToSidName(Byte[] bytes)
        {
            String stringSid = PrincipalInfoProvider.BinarySidToStringSid(bytes);
            String principalName;

            if (!_sidCache.Value.TryGet(stringSid, out principalName))
            {
                Tracer.TraceDebug($"Cache hit: {stringSid} -> {principalName}");

                principalName = PrincipalInfoProvider.GetPrincipalNameBySid(stringSid);

                _sidCache.Value.Add(stringSid, principalName);
            }

            return principalName;
        }

        private Byte[] SidToByteArray(String sidStr)
        {
            return PrincipalInfoProvider.StringSidToBinarySid(sidStr);
        }
    }
}
