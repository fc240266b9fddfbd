/*
 * Holds a backup's Id and Name as an immutable positional record with value equality.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

public sealed record BackupInfoViewModel(string Id, string Name);
