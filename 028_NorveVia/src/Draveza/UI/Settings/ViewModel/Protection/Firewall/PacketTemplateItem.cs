/*
 * Two small view models for packet-template choices, each validating a non-blank name and a
 * non-null action and then exposing the name with the action wrapped in a DelegateCommand.
 * PacketTemplateItem runs a plain action. PacketTemplateItemOverFacade passes its own name and the
 * PacketMatchSpecification fixed at construction to the action whenever the command executes.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    using System;
    using System.Windows;
    using System.Windows.Input;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;

    public class PacketTemplateItem : BaseViewModel
    {
        public PacketTemplateItem(string name, Action command)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(name, message: "name must not be null or white space");
            Guard.ArgumentIsNotNull(command);

            Name = name;
            Command = new DelegateCommand(command);
        }

        public string Name { get; private set; }

        public ICommand Command { get; private set; }
    }

    public class PacketTemplateItemOverFacade : BaseViewModel
    {
        public PacketTemplateItemOverFacade(string name, PacketMatchSpecification packetMatchSpecification, Action<string, PacketMatchSpecification> command)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(name, message: "name must not be null or white space");
            Guard.ArgumentIsNotNull(packetMatchSpecification);
            Guard.ArgumentIsNotNull(command);
            Name = name;
            // Captures the specification given to the constructor, so every execution passes that
            // same instance along with Name.
            Command = new DelegateCommand(() => command(Name, packetMatchSpecification));
        }

        public string Name { get; }

        public ICommand Command { get; }
    }
}
