using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services.Settings;
using Xunit;

namespace NorveVia.Tests.PlatformServices
{
    /// <summary>
    /// 006's profile event filter, which each ProfileHelper puts between the product's profile
    /// events and itself: only the events of the profiles it was made for pass.
    /// </summary>
    public class ProfileProductEventsFilterTests
    {
        public class Events : DispatchProxy
        {
            public readonly Dictionary<string, Delegate> Handlers = new();

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                if (targetMethod.Name.StartsWith("add_"))
                    Handlers[targetMethod.Name.Substring(4)] = (Delegate)args[0];
                return null;
            }

            public void Raise(string name, string profile)
            {
                var message = (Profile)RuntimeHelpers.GetUninitializedObject(typeof(Profile));
                message.Name = profile;
                Handlers[name].DynamicInvoke(this, new PragueMessageArgs<ProfileBase>(
                    PragueMessageClass.AskAction, PragueMessageIdentifier.ShowMainWindow, false, message));
            }
        }

        // The native profile record's name, held in managed memory.
        public class Profile : ProfileBase
        {
            public string Name;
            public override string name { get => Name; set => Name = value; }
        }

        [Fact]
        public void OnlyTheNamedProfilesEventsPass()
        {
            var events = DispatchProxy.Create<IProfileProductEvents, Events>();
            var source = (Events)(object)events;
            var filter = new ProfileProductEventsFilter(events, new[] { "Scan_My_Computer", "Update" });
            var passed = new List<string>();
            filter.ProfileStateChanged += (_, args) => passed.Add("state " + args.Message.name);
            filter.ProfileSettingsModified += (_, args) => passed.Add("settings " + args.Message.name);
            filter.ProfileModified += (_, args) => passed.Add("modified " + args.Message.name);
            filter.ProfileDeleted += (_, args) => passed.Add("deleted " + args.Message.name);

            source.Raise("ProfileStateChanged", "Update");
            source.Raise("ProfileStateChanged", "Rollback");
            source.Raise("ProfileSettingsModified", "Scan_My_Computer");
            source.Raise("ProfileModified", "update");
            source.Raise("ProfileDeleted", "Update");

            Assert.Equal(new[] { "state Update", "settings Scan_My_Computer", "deleted Update" }, passed);
        }

        [Fact]
        public void ABlankProfileNameIsRefused()
        {
            var events = DispatchProxy.Create<IProfileProductEvents, Events>();

            Assert.ThrowsAny<ArgumentException>(() => new ProfileProductEventsFilter(events, new[] { "Update", " " }));
        }
    }
}
