/*
 * Maps the older per-key IP rule: an IP string with an Enabled flag and notes, owned by one ApiKey
 * and listed in its IpLimits collection.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Aldavo.Labs.YardTalker.TalkerEntities.Entities;

[Obsolete("IpLimit has been deprecated and will be removed in the next Major Update")]
public class IpLimit
{
    [Key]
    public int Id { get; set; }

    [Required]
    public int ApiKeyId { get; set; }

    [Required]
    public string Ip { get; set; } = null!;

    public bool Enabled { get; set; }

    public string? Notes { get; set; }

    [ForeignKey("ApiKeyId")]
    [InverseProperty("IpLimits")]
    public ApiKey ApiKey { get; set; } = null!;
}
