/*
 * Maps SandboxRequestReport_raw rows, adding user name and type, read from dotted column names, to
 * ObjectInfoReport's object fields.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model
{
    [Table("SandboxRequestReport_raw")]
    public sealed class SandboxRequestReport : ObjectInfoReport
    {
        [Column("user.name"), NotNull]
        public string UserName { get; set; }

        [Column("user.type"), NotNull]
        public UserOrigin UserType { get; set; }
    }
}
