/*
 * Holds certificate details that are set once at creation; either date may be absent.
 */
using System;

namespace NorveVia.Kes.UI.Support.ViewModel;

public sealed class SertificateInfo
{
    public string SerialNumber { get; init; }
    public string Subject { get; init; }
    public string Thumbprint { get; init; }
    public DateTime? IssueDate { get; init; }
    public DateTime? ExpirationDate { get; init; }
}
