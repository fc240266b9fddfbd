/*
 * Declares the contract for picking directory objects. A caller passes settings that allow
 * multiple selection or computer selection, and gets back a bool together with the chosen objects.
 * Each object exposes Name, ADsPath, Class, UPN, Account and Sid as strings.
 */
using System.Collections.Generic;
// ReSharper disable UnusedAutoPropertyAccessor.Local

namespace NorveVia.Kis.UI.DirectoryObjectPicker
{
    public struct DirectoryObjectPickerSettings
    {
        public bool EnableMultiSelect { get; set; }
        public bool IsComputerSelect { get; set; }
    }

    public interface IDirectoryObject
    {
        string Name { get; }
        string ADsPath { get; }
        string Class { get; }
        string UPN { get; }
        string Account { get; }
        string Sid { get; }
    }

    public interface IDirectoryObjectPicker
    {
        bool SelectObjects(DirectoryObjectPickerSettings settings, out IList<IDirectoryObject> selectedObjects);
    }
}
